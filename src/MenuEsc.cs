using UnityEngine;

public class MenuEsc : MonoBehaviour {
	int menuState;
	public GameObject Gmenu;
	// Use this for initialization
	void Start () {
		menuState = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape cycles menuState: 1 shows the menu, and 2 wraps to 0, which hides it on the next
			// frame.
			menuState++;
		}
		if (menuState == 0) {
			Gmenu.SetActive (false);
		}
		if (menuState == 1) {
			Gmenu.SetActive (true);
		}
		if (menuState == 2) {
			menuState = 0;
		}
	}
	public void OnResume(){
		menuState = 0;
	}
	public void OnExit(){
		Application.LoadLevel (0);
	}
}
