/*
 * Starts an asynchronous scene load as soon as the object starts, choosing the build index from
 * Zagruska. It then logs the load's progress as a whole percentage every frame until the load
 * completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadGame : MonoBehaviour {
	private int pRounded;
	private static int LoadLevel_1 = 3;
	private static int LoadLevel_2 = 4;
	int Zagruska;
	// Use this for initialization
	private void Start () {
		StartCoroutine ("launchLevel");
	}
	private IEnumerator launchLevel(){
		// A Zagruska of 0 loads index 3 (LoadLevel_1) and 1 loads index 4 (LoadLevel_2); any other
		// value loads nothing.
		if (Zagruska == 0) {
			AsyncOperation async = Application.LoadLevelAsync (LoadLevel_1);
			while(!async.isDone){
				// For example, progress 0.456 becomes 45.6, which rounds to 46 and is logged as
				// "46".
				float p = async.progress * 100;
				pRounded = Mathf.RoundToInt (p);
				string perc = pRounded.ToString ();
				Debug.Log (perc);
				yield return true;
			}
		}
		if (Zagruska == 1) {
			AsyncOperation async = Application.LoadLevelAsync (LoadLevel_2);
			while(!async.isDone){
				float p = async.progress * 100;
				pRounded = Mathf.RoundToInt (p);
				string perc = pRounded.ToString ();
				Debug.Log (perc);
				yield return true;
			}
		}
	}
	
}
