/*
 * A click moves the contentCanvas contentList forward one screen, stopping at the last.
 */
using UnityEngine;

public class buttonNext : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).nextContent();
	}
}
