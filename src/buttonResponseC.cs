/*
 * A click shows multiple-choice feedback message 3, for answer C, on the contentCanvas
 * contentList.
 */
using UnityEngine;

public class buttonResponseC : MonoBehaviour {
	public void OnMouseDown() {
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).showFeedback(3);
	}
}
