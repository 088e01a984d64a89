/*
 * Walks one dialogue through numbered steps driven by Enter presses. Start sets the opening scene.
 * Update then adds one to step per press and, every frame, reapplies the objects listed for the
 * current step. Steps 0 to 4 swap the speaker skin, the single visible step marker and the
 * dialogue lines. Step 5 shows Player1 and EndingObject, and a collision with Player1 separately
 * turns on _Catscen.
 */
using UnityEngine;


/// <summary>
/// Shows one dialogue as numbered steps. Each Enter press moves one step, and Update
/// reapplies that step's objects every frame.
/// </summary>
public class DialogueSequencer : MonoBehaviour
{	public GameObject CANVAS;
	public GameObject Player1;
	public GameObject Pinki_Skin;
	public GameObject Twali_Skin;
	public GameObject StepMarker1;
	public GameObject StepMarker2;
	public GameObject StepMarker3;
	public GameObject StepMarker4;
	public GameObject StepMarker5;
	public GameObject DialogueOne;
	public GameObject Camera1;
	public GameObject PinkiLineOne;
	public GameObject PinkiLineTwo;
	public GameObject TwaliLineOne;
	public GameObject EndingObject;
	public GameObject _Catscen;
	/// <summary>
	/// Counts Enter presses from 0. Values above 5 match no block, so the objects stay as step 5
	/// left them.
	/// </summary>
	private int step;

	// Use this for initialization
	void Start ()
	{	step = 0;
		CANVAS.SetActive (true);
		Player1.SetActive (false);
		Camera1.SetActive (true);
		_Catscen.SetActive (false);
		DialogueOne.SetActive (true);
		EndingObject.SetActive (false);
	}
	
	/// <summary>
	/// Compares against the Player1 reference itself, and Start hides Player1 until step 5 shows it
	/// again.
	/// </summary>
	void OnCollisionEnter (Collision col)
	{if (col.gameObject == Player1) {
			_Catscen.SetActive (true);
		}
	}

	void Update ()
	{	if (Input.GetKeyDown(KeyCode.Return)) {
			step = step + 1;
		}
		// Applies only before the first press. Step 1 leaves the dialogue lines as this block set
		// them.
		if (step == 0) {
			Pinki_Skin.SetActive (true);
			Twali_Skin.SetActive (false);
			StepMarker1.SetActive (true);
			StepMarker2.SetActive (false);
			StepMarker3.SetActive (false);
			StepMarker4.SetActive (false);
			StepMarker5.SetActive (false);
			PinkiLineOne.SetActive (true);
			PinkiLineTwo.SetActive (false);
			TwaliLineOne.SetActive (false);
		}

		if (step == 1) {
			Pinki_Skin.SetActive (true);
			Twali_Skin.SetActive (false);
			StepMarker1.SetActive (false);
			StepMarker2.SetActive (true);
			StepMarker3.SetActive (false);
			StepMarker4.SetActive (false);
			StepMarker5.SetActive (false);
		}

		if (step == 2) {
			Pinki_Skin.SetActive (false);
			Twali_Skin.SetActive (true);
			StepMarker1.SetActive (false);
			StepMarker2.SetActive (false);
			StepMarker3.SetActive (true);
			StepMarker4.SetActive (false);
			StepMarker5.SetActive (false);
		}

		if (step == 3) {
			Pinki_Skin.SetActive (true);
			Twali_Skin.SetActive (false);
			StepMarker1.SetActive (false);
			StepMarker2.SetActive (false);
			StepMarker3.SetActive (false);
			StepMarker4.SetActive (true);
			StepMarker5.SetActive (false);
			PinkiLineOne.SetActive (false);
			PinkiLineTwo.SetActive (true);
		}
		if (step == 4) {
			Pinki_Skin.SetActive (false);
			Twali_Skin.SetActive (true);
			StepMarker1.SetActive (false);
			StepMarker2.SetActive (false);
			StepMarker3.SetActive (false);
			StepMarker4.SetActive (false);
			StepMarker5.SetActive (true);
			TwaliLineOne.SetActive (true);
			PinkiLineTwo.SetActive (false);
		}
		// Ends the dialogue: the player object returns, and the dialogue camera and panel turn
		// off.
		if (step == 5) {
			Player1.SetActive (true);
			Camera1.SetActive (false);
			DialogueOne.SetActive (false);
			PinkiLineTwo.SetActive (false);
			TwaliLineOne.SetActive (false);
			EndingObject.SetActive (true);

		}
	}
}
