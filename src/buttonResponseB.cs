/*
 * A click shows multiple-choice feedback message 2, for answer B, on the contentCanvas
 * contentList.
 */
using UnityEngine;

public class buttonResponseB : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).showFeedback(2);
	}
}
