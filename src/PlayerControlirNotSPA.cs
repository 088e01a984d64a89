/*
 * Sets the Animator float NF to 1 while any of W, A, S or D is held, and to 0 when no key at all
 * is held.
 */
using UnityEngine;

public class PlayerControlirNotSPA : MonoBehaviour {
	Animator animator;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// If only a key other than W, A, S or D is held, neither branch writes NF, so it keeps its
		// last value.
		if (Input.anyKey)
		{
			if (Input.GetKey (KeyCode.W)) {
				animator.SetFloat ("NF", 1.0f);
			}
			if (Input.GetKey (KeyCode.D)) {
				animator.SetFloat ("NF", 1.0f);
			}
			if (Input.GetKey (KeyCode.S)) {
				animator.SetFloat ("NF", 1.0f);
			}
			if (Input.GetKey (KeyCode.A)) {
				animator.SetFloat ("NF", 1.0f);
			}
		} 
			else {
				animator.SetFloat ("NF", 0.0f);
		}
	}
}
