/*
 * A click shows multiple-choice feedback message 1, for answer A, on the contentCanvas
 * contentList.
 */
using UnityEngine;

public class buttonResponseA : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).showFeedback(1);
	}
}
