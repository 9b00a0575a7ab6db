/*
 * A click moves the contentCanvas contentList back one screen, stopping at the first.
 */
using UnityEngine;

public class buttonPrevious : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).previousContent();
	}
}
