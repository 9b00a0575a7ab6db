using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the lesson and no more: builds the objects that the scripts look up by
/// tag, calls Start on every script, then passes clicks (OnMouseDown) and frames (Update) to them.
/// </summary>
public class lessonScene {
	public const int framesPerSecond = 60;

	public List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// The object that each click command clicks.
	/// </summary>
	public Dictionary<string, GameObject> clickable = new Dictionary<string, GameObject>();

	/// <summary>
	/// Builds a new scene, every object active, and calls Start on its scripts.
	/// </summary>
	public lessonScene() {
		GameObject.ClearScene();

		GameObject canvas = add("contentCanvas", null, typeof(contentList));
		add("titleText", canvas, typeof(Text));
		add("contentText", add("contentBackground", canvas), typeof(Text));
		GameObject multipleChoice = add("contentMultipleChoice", canvas);
		add("feedbackText", multipleChoice, typeof(Text));
		clickable["A"] = add("buttonResponseA", multipleChoice, typeof(buttonResponseA));
		clickable["B"] = add("buttonResponseB", multipleChoice, typeof(buttonResponseB));
		clickable["C"] = add("buttonResponseC", multipleChoice, typeof(buttonResponseC));
		clickable["D"] = add("buttonResponseD", multipleChoice, typeof(buttonResponseD));
		clickable["first"] = add("firstButton", canvas, typeof(buttonFirst), typeof(CanvasRenderer));
		clickable["previous"] = add("previousButton", canvas, typeof(buttonPrevious), typeof(CanvasRenderer));
		clickable["next"] = add("nextButton", canvas, typeof(buttonNext), typeof(CanvasRenderer));
		clickable["last"] = add("lastButton", canvas, typeof(buttonLast), typeof(CanvasRenderer));

		GameObject visPanel = add("visPanel", null, typeof(updateVisual));
		clickable["view"] = add("viewToggle", visPanel, typeof(Text), typeof(viewToggleButton));
		((Text)clickable["view"].GetComponent(typeof(Text))).text = "face view";
		clickable["speed"] = add("speedToggle", visPanel, typeof(Text), typeof(speedToggleButton));
		((Text)clickable["speed"].GetComponent(typeof(Text))).text = "||";

		add("earth", null, typeof(spinEarth));
		add("moon", null, typeof(orbitScript)).transform.position = new Vector3(10, 0, 0);
		GameObject topDown = add("topDown", null, typeof(Camera));
		topDown.transform.position = new Vector3(0, 30, 0);
		topDown.camera.enabled = false;
		add("moonFace", null, typeof(Camera), typeof(orbitScript)).transform.position = new Vector3(7, 0, 0);

		foreach (GameObject o in objects) {
			send(o, "Start");
		}
	}

	/// <summary>
	/// Makes an object whose name and tag are the same, under a parent, with these components.
	/// </summary>
	GameObject add(string name, GameObject parent, params Type[] components) {
		GameObject o = new GameObject(name);
		o.tag = name;
		if (parent != null) {
			o.transform.parent = parent.transform;
		}
		foreach (Type component in components) {
			o.AddComponent(component);
		}
		objects.Add(o);
		return o;
	}

	/// <summary>
	/// The object of that name, shown or hidden.
	/// </summary>
	public GameObject find(string name) {
		return objects.Find(o => o.name == name);
	}

	/// <summary>
	/// Calls the method of that name on the object's enabled scripts, as Unity sends its messages.
	/// </summary>
	void send(GameObject target, string message) {
		foreach (MonoBehaviour script in target.GetComponents(typeof(MonoBehaviour))) {
			if (script.enabled) {
				script.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(script, null);
			}
		}
	}

	/// <summary>
	/// Clicks the object, which Unity does only while it is active; false when it is hidden.
	/// </summary>
	public bool click(GameObject target) {
		if (!target.activeInHierarchy) {
			return false;
		}
		send(target, "OnMouseDown");
		return true;
	}

	/// <summary>
	/// Passes that many seconds of frames to Update on the scripts of active objects.
	/// </summary>
	public void wait(float seconds) {
		int frames = Math.Max(1, (int)Math.Ceiling(seconds * framesPerSecond));
		Time.deltaTime = seconds / frames;
		for (int frame = 0; frame < frames; frame++) {
			foreach (GameObject o in objects) {
				if (o.activeInHierarchy) {
					send(o, "Update");
				}
			}
		}
	}

	/// <summary>
	/// Carries out one command line and gives what to print: the screen, or a one-line message.
	/// </summary>
	public string command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (words.Length == 1 && clickable.ContainsKey(words[0])) {
			if (!click(clickable[words[0]])) {
				return clickable[words[0]].name + " is hidden, so it can't be clicked";
			}
		} else if (words.Length == 2 && words[0] == "wait"
				&& float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0) {
			wait(seconds);
		} else {
			return "unknown command '" + line + "': use first, previous, next, last, A, B, C, D, view, speed or wait S";
		}
		return show();
	}

	/// <summary>
	/// The text of the object of that name, shown or hidden.
	/// </summary>
	public string text(string name) {
		return ((Text)find(name).GetComponent(typeof(Text))).text;
	}

	string alpha(string name) {
		return ((CanvasRenderer)find(name).GetComponent(typeof(CanvasRenderer))).GetAlpha().ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The way the Earth's front (0,0,1) faces now, as the Earth turns.
	/// </summary>
	public Vector3 earthFront() {
		return find("earth").transform.rotation * new Vector3(0, 0, 1);
	}

	/// <summary>
	/// What the screen shows, in a few lines.
	/// </summary>
	public string show() {
		contentList content = (contentList)find("contentCanvas").GetComponent(typeof(contentList));
		string lines = "screen " + content.contentIndex + " of " + content.lastIndex + ": " + text("titleText") + "\n";
		if (find("contentText").activeInHierarchy) {
			string start = text("contentText").Replace('\n', ' ');
			lines += "text: " + (start.Length > 70 ? start.Substring(0, 70) + "..." : start) + "\n";
		} else {
			lines += "text: hidden\n";
		}
		lines += "answers: " + (find("feedbackText").activeInHierarchy ? "shown; feedback: " + text("feedbackText") : "hidden") + "\n";
		lines += "buttons: first " + alpha("firstButton") + ", previous " + alpha("previousButton")
			+ ", next " + alpha("nextButton") + ", last " + alpha("lastButton") + "\n";
		lines += "camera: " + (find("topDown").camera.enabled ? "topDown " : "") + (find("moonFace").camera.enabled ? "moonFace " : "")
			+ "| view toggle: " + text("viewToggle") + " | speed toggle: " + text("speedToggle") + "\n";
		Vector3 front = earthFront();
		double turn = (Math.Atan2(front.x, front.z) * 180 / Math.PI + 360) % 360;
		return lines + "moon at " + find("moon").transform.position + "; earth turned " + turn.ToString("F1", CultureInfo.InvariantCulture) + " degrees";
	}
}
