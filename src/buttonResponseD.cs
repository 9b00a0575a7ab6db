/*
 * A click shows multiple-choice feedback message 4, for answer D, on the contentCanvas
 * contentList.
 */
using UnityEngine;

public class buttonResponseD : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).showFeedback(4);
	}
}
