using UnityEngine;

public class StartupLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Replaces this scene with build index 4 as soon as it starts.
		Application.LoadLevel (4);
	}
	
}
