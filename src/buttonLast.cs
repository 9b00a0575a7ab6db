/*
 * A click shows the final screen, reading lastIndex from the contentCanvas contentList component
 * first.
 */
using UnityEngine;

public class buttonLast : MonoBehaviour {
	public void OnMouseDown() {
		int lastIndex = ((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).lastIndex;
		((contentList)GameObject.FindWithTag("contentCanvas").GetComponent(typeof(contentList))).gotoAndStop(lastIndex);
	}
}
