/*
 * Leaves a stage: both the Android back key and a release reset score to 0, restore normal time
 * and fade out. The back key always loads MainPage.
 */
using UnityEngine;

public class ExitToMain : menuButton 
{
	// Use this for initialization
	void Start () 
	{
		btnSnd = GameObject.Find("Button_SD").audio;
	}

	void Update()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				Global.score = 0;
				Time.timeScale = 1.0f;

				GameObject.Find("Main_Cam").GetComponentInChildren<SceneTransition>().fadeOut();
				Application.LoadLevel ("MainPage");
			}
		}
	}

	void OnMouseUp()
	{
		MouseUp();
		transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		Global.score = 0;
		Time.timeScale = 1.0f;
		Global.bPaused = false;

		GameObject.Find("Main_Cam").GetComponentInChildren<SceneTransition>().fadeOut();

		// A release also clears the pause; hell mode then returns to MainPage and other modes to
		// ChooseStage.
		if (Global.bHellMode) {
			Application.LoadLevel ("MainPage");
		}
		else {
			Application.LoadLevel ("ChooseStage");
		}
	}

	void OnMouseDown()
	{
		MouseDown();
		transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
	}
}
