/*
 * Loads build index 1 asynchronously on start and logs its progress as a rounded whole percentage
 * each frame until it is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuLoad : MonoBehaviour {
	private int pRounded;
	private static int LoadMenu = 1;
	// Use this for initialization
	private void Start () {
		StartCoroutine ("launchLevel");
	}
	private IEnumerator launchLevel(){
		AsyncOperation async = Application.LoadLevelAsync (LoadMenu);
		while(!async.isDone){
			float p = async.progress * 100;
			pRounded = Mathf.RoundToInt (p);
			string perc = pRounded.ToString ();
			Debug.Log (perc);
			yield return true;
		}
	}
}
