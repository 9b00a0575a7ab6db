/*
 * Each frame, spins this object about its own vertical axis at speed degrees per second. The
 * starting 720 gives two turns a second.
 */
using UnityEngine;

public class spinEarth : MonoBehaviour {
	public float speed; 

    public void Start() {
        speed = 720;
    }

    public void Update() {
        transform.Rotate(Vector3.up, speed * Time.deltaTime); 
    }

	public void changeSpeed(float newSpeed) {
		speed = newSpeed;
	}
 }
