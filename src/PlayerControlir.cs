/*
 * Copies the vertical and horizontal input axes into the Animator each frame, as floats B and NF,
 * and clears the Animator bool NV when Left Shift is released.
 */
using UnityEngine;

public class PlayerControlir : MonoBehaviour {
	Animator animator;
	int SPA;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		float horizontal = Input.GetAxis ("Horizontal");
		float vertical = Input.GetAxis ("Vertical");
		// GetAxis gives values from -1 to 1, which are written unchanged; full back input sends B
		// = -1 and full right sends NF = 1.
		animator.SetFloat ("B", vertical);
		animator.SetFloat ("NF", horizontal);
		if (Input.GetKeyDown (KeyCode.W)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.W) && Input.GetKeyDown(KeyCode.D)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.D)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.D) && Input.GetKeyDown(KeyCode.S)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.S)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.S) && Input.GetKeyDown(KeyCode.A)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.A)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		if (Input.GetKeyDown (KeyCode.A) && Input.GetKeyDown(KeyCode.W)) {
			if (SPA == 0) {
			}
			if (SPA == 1) {
			}
		}
		// GetKeyUp is true only on the frame Shift is let go, so NV is cleared once per release,
		// not while Shift stays up.
		if (Input.GetKeyUp (KeyCode.LeftShift)) {
				animator.SetBool ("NV", false);
			
			
		}
			
	}
		
	
}
