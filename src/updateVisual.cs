/*
 * Switches the view between two cameras and pauses or resumes the orbit and spin animations. One
 * flag tracks each toggle, and the matching label text is written onto the tagged buttons. The
 * view and speed button scripts call toggleView and toggleSpeed.
 */
using UnityEngine;
using UnityEngine.UI;

public class updateVisual : MonoBehaviour {

	public Camera topDown;
    public Camera moonFace;
    public Camera currentCamera;
	public bool selectedTopDown;
	public bool selectedPlay;
	
	public GameObject viewToggle;
	public GameObject speedToggle;
	
	public void Start(){
		
		topDown = GameObject.FindWithTag("topDown").camera;
        moonFace = GameObject.FindWithTag("moonFace").camera;
		
        viewToggle = GameObject.FindWithTag("viewToggle");
		speedToggle = GameObject.FindWithTag("speedToggle");
		
		// Starts as false, as the face camera is current, so the first toggle selects the top camera.
		selectedTopDown = false;
		selectedPlay = true;
		
		// currentCamera must start as the camera that is actually enabled, because SelectCamera
		// disables whichever camera it holds.
		currentCamera = moonFace;
	}

	public void toggleView() {	
		
		if (selectedTopDown == false) {
			SelectCamera(topDown);
			selectedTopDown = true;
			((Text)GameObject.FindWithTag("viewToggle").GetComponent(typeof(Text))).text = "top view";
		} else {
			SelectCamera(moonFace);
			selectedTopDown = false;
			((Text)GameObject.FindWithTag("viewToggle").GetComponent(typeof(Text))).text = "face view";
		}
	}
	
	public void toggleSpeed() {	
		
		// Pausing sets all three speeds to zero. Resuming restores -24 and 720, the same values
		// orbitScript and spinEarth set in Start, so a change to either must be copied here.
		if (selectedPlay == true) {
			
			((orbitScript)moonFace.GetComponent(typeof(orbitScript))).changeSpeed(0);
			((orbitScript)GameObject.FindWithTag("moon").GetComponent(typeof(orbitScript))).changeSpeed(0);
			((spinEarth)GameObject.FindWithTag("earth").GetComponent(typeof(spinEarth))).changeSpeed(0);
			((Text)GameObject.FindWithTag("speedToggle").GetComponent(typeof(Text))).text = ">";
			selectedPlay = false;
			
		} else {
		
			((orbitScript)moonFace.GetComponent(typeof(orbitScript))).changeSpeed(-24);
			((orbitScript)GameObject.FindWithTag("moon").GetComponent(typeof(orbitScript))).changeSpeed(-24);
			((spinEarth)GameObject.FindWithTag("earth").GetComponent(typeof(spinEarth))).changeSpeed(720);
			((Text)GameObject.FindWithTag("speedToggle").GetComponent(typeof(Text))).text = "||";
			selectedPlay = true;
		}
		
	}
	
    /// <summary>
    /// Because the current camera is disabled before the new one is enabled, passing the current
    /// camera leaves it enabled.
    /// </summary>
    public void SelectCamera(Camera myCamera) {
        currentCamera.enabled = false;
        myCamera.enabled = true;
        currentCamera = myCamera;
    }	

}
