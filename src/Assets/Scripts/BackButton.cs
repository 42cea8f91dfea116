/*
 * Back button: a press enlarges it and plays aud, and a release fades out and loads a scene.
 * Leaving EndingStage with a nonzero score of at least lowestScore loads Ranking; anything else
 * loads MainPage.
 */
using UnityEngine;

public class BackButton : Button {

	void OnMouseDown()
	{
		transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		aud.Play ();
	}
	
	void OnMouseUp()
	{
		transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
		GameObject.Find ("Main_Cam").GetComponentInChildren<SceneTransition> ().fadeOut ();
		if (Application.loadedLevelName == "EndingStage") {
			if (Global.lowestScore <= Global.score && Global.score != 0) {
				Application.LoadLevel("Ranking");
			}
			else {
				Application.LoadLevel("MainPage");
			}
		}
		else {
			Application.LoadLevel ("MainPage");
		}
	}
	
	void Update()
	{
		// Android maps its back key to Escape.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				OnMouseUp();
			}
		}
	}
}
