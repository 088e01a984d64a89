/*
 * Shows a loading screen and drives a slider and percentage text from an asynchronous scene load
 * started by LoadLevel, updating them once per frame until the load finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour {

	public GameObject loadingScreen;
	public Slider slider;
	public Text progressText;

	public void LoadLevel (int sceneIndex) {
		 StartCoroutine(LoadAsynchronously(sceneIndex));
	}

	 IEnumerator LoadAsynchronously(int sceneIndex) {
		AsyncOperation operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneIndex);
		loadingScreen.SetActive(true);
		while (!operation.isDone) {
			// Progress is divided by 0.9 and clamped to 0..1, so a raw 0.45 shows as 0.5 and
			// "50%".
			float progress = Mathf.Clamp01(operation.progress / .9f);
			slider.value = progress;
			progressText.text = progress * 100f + "%";
            yield return null;
		}
	}
}
