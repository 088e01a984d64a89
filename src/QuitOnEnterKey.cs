using UnityEngine;
using UnityEngine.UI;

public class QuitOnEnterKey : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Holding Return loads build index 0, the first scene in Build Settings.
		if (Input.GetKey(KeyCode.Return)) {
			Application.LoadLevel (0);
		}
	}
}
