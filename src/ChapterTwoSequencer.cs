using UnityEngine;


/// <summary>
/// Uses the same stepping scheme as the first dialogue, with step counting Enter presses from 0.
/// </summary>
public class ChapterTwoSequencer : MonoBehaviour
{	private int step;
	public GameObject Player1;
	public GameObject Pinki_Skin;
	public GameObject Twali_Skin;
	public GameObject StepMarker1;
	public GameObject StepMarker2;
	public GameObject StepMarker3;
	public GameObject DialogueTwo;
	public GameObject Camera2;
	public GameObject Camera3;
	public GameObject PinkiLineOne;
	public GameObject PinkiLineTwo;
	public GameObject TwaliLineOne;
	public GameObject TwaliLineTwo;
	public GameObject FinalObject;
	// Use this for initialization

	void Start ()
	{	DialogueTwo.SetActive (true);
		Camera2.SetActive (true);
		Player1.SetActive (false);
		Pinki_Skin.SetActive (true);
		Twali_Skin.SetActive (false);
		StepMarker1.SetActive (true);
		StepMarker2.SetActive (false);
		StepMarker3.SetActive (false);
		Camera3.SetActive (false);
		PinkiLineOne.SetActive (true);
		PinkiLineTwo.SetActive (false);
		TwaliLineOne.SetActive (true);
		TwaliLineTwo.SetActive (false);
	}
	// Update is called once per frame

	void Update ()
	{	if (Input.GetKeyDown(KeyCode.Return)) {

			step = step + 1;
		
		}   if (step == 0) {
			Player1.SetActive (false);
			Pinki_Skin.SetActive (true);
			Twali_Skin.SetActive (false);
			StepMarker1.SetActive (true);
			StepMarker2.SetActive (false);
			StepMarker3.SetActive (false);
			Camera3.SetActive (false);
			PinkiLineOne.SetActive (true);
			PinkiLineTwo.SetActive (false);
			TwaliLineOne.SetActive (true);
			TwaliLineTwo.SetActive (false);
		}
		// Line objects are not touched here, so the step-0 lines stay shown.
		if (step == 1) {
			Player1.SetActive (false);
			Pinki_Skin.SetActive (true);
			Twali_Skin.SetActive (false);
			DialogueTwo.SetActive (true);
			Camera2.SetActive (true);
			StepMarker1.SetActive (false);
			StepMarker2.SetActive (true);
			StepMarker3.SetActive (false);
		}
		if (step == 2) {
			Player1.SetActive (false);
			Pinki_Skin.SetActive (false);
			Twali_Skin.SetActive (true);
			StepMarker1.SetActive (false);
			StepMarker2.SetActive (false);
			StepMarker3.SetActive (true);
			PinkiLineOne.SetActive (false);
			PinkiLineTwo.SetActive (true);
			TwaliLineOne.SetActive (true);
			TwaliLineTwo.SetActive (false);
		}
		if (step == 3) {
			DialogueTwo.SetActive (false);
			Camera2.SetActive (false);
			Camera3.SetActive (true);
			PinkiLineTwo.SetActive (false);
			TwaliLineOne.SetActive (false);
			TwaliLineTwo.SetActive (true);
			FinalObject.SetActive (true);
		}
		// A press after step 3 makes step 4, which is set back to 3 in the same frame. The step-3
		// block then reruns next frame, so step never settles above 3.
		if (step == 4) {
			step = 3;
		}
		if (step == 5) {
			step = 3;
		}
		if (step == 6) {
			step = 3;
		}
		if (step == 7) {
			step = 3;
		}
		if (step == 8) {
			step = 3;
		}
		if (step == 9) {
			step = 3;
		}
		if (step == 10) {
			step = 3;
		}

	}
}
