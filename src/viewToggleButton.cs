/*
 * A click finds the visPanel updateVisual component and switches between the top and face views.
 */
using UnityEngine;

public class viewToggleButton : MonoBehaviour {
	public void OnMouseDown() {
		((updateVisual)GameObject.FindWithTag("visPanel").GetComponent(typeof(updateVisual))).toggleView();	
	}
}
