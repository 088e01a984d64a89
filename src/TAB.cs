using UnityEngine;

public class TAB : MonoBehaviour {
	public Input Tab1;
	int tabe = 0;

	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame Tab is held, not just on the press.
		if (Input.GetKey (KeyCode.Tab)) {
			tabe = 1;
		}
		if (tabe == 1) {

		}

		if (tabe == 2) {
			tabe = 0;
		}
		if (tabe == 0) {
			
		}
			
	}
}
