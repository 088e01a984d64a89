using UnityEngine;

public class MenuEsc : MonoBehaviour {
	int Mi;
	public GameObject Gmenu;
	// Use this for initialization
	void Start () {
		Mi = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape cycles Mi: 1 shows the menu, and 2 wraps to 0, which hides it on the next
			// frame.
			Mi++;
		}
		if (Mi == 0) {
			Gmenu.SetActive (false);
		}
		if (Mi == 1) {
			Gmenu.SetActive (true);
		}
		if (Mi == 2) {
			Mi = 0;
		}
	}
	public void OnResume(){
		Mi = 0;
	}
	public void OnExit(){
		Application.LoadLevel (0);
	}
}
