// A plain stand-in for the Unity engine, which can't be had here: only the members that the
// scripts in src/ call, and what the host program needs to build a scene. It is not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Camera : Behaviour {
	}

	public class CanvasRenderer : Component {
		float alpha = 1f;

		public void SetAlpha(float alpha) {
			this.alpha = alpha;
		}

		public float GetAlpha() {
			return alpha;
		}
	}

	/// <summary>
	/// An object of the scene. Every object made is in the one scene, as in Unity, until
	/// ClearScene starts a new one.
	/// </summary>
	public class GameObject {
		static readonly List<GameObject> scene = new List<GameObject>();

		public string name;
		public string tag;
		public Transform transform;
		public bool activeSelf = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			scene.Add(this);
		}

		public static void ClearScene() {
			scene.Clear();
		}

		/// <summary>
		/// Active only while it and all its parents are active.
		/// </summary>
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Gives an active object with that tag, else null: a hidden panel's children are not found.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return scene.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type) {
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public Camera camera {
			get { return (Camera)GetComponent(typeof(Camera)); }
		}
	}

	/// <summary>
	/// A position and an orientation. Angles are in degrees, and a positive angle about
	/// Vector3.up takes (0,0,1) to (1,0,0).
	/// </summary>
	public class Transform : Component {
		public Transform parent;
		public Vector3 position = Vector3.zero;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Turns it about an axis of its own.
		/// </summary>
		public void Rotate(Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}

		/// <summary>
		/// Moves the position around the point, about an axis of the world, and turns it as much.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up {
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// An orientation, as a unit quaternion.
	/// </summary>
	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion(0, 0, 0, 1); }
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>
		/// Turns the vector: v + 2w(u x v) + 2u x (u x v), u being (x, y, z).
		/// </summary>
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public static class Time {
		/// <summary>
		/// Seconds since the last frame; the host program sets it before each frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}
}
