/*
 * A click finds the visPanel updateVisual component and toggles the animation between paused and
 * playing.
 */
using UnityEngine;

public class speedToggleButton : MonoBehaviour {
	public void OnMouseDown() {
		((updateVisual)GameObject.FindWithTag("visPanel").GetComponent(typeof(updateVisual))).toggleSpeed();
	}
}
