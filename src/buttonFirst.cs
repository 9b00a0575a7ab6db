/*
 * A click on this object's collider sends the contentCanvas contentList back to screen 1.
 */
using UnityEngine;

public class buttonFirst : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).gotoAndStop(1);
	}
}
