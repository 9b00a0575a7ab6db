/*
 * Each frame, circles this object around the world origin's vertical axis at speed degrees per
 * second. The starting speed of -24 gives one lap every 15 seconds.
 */
using UnityEngine;

public class orbitScript : MonoBehaviour {
	public float speed;
	
	public void Start(){
        speed = -24;
    }

	public void Update() {
        transform.RotateAround(Vector3.zero, Vector3.up, Time.deltaTime*speed);
    } 
	
	public void changeSpeed(float newSpeed) {
		speed = newSpeed;
	}

}
