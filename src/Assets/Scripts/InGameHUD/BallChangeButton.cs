/*
 * On release, opens the ball selection dialog by moving it to x 100, setting inBallSelect and
 * freezing time. Input is ignored during a transit or with no balls left, and opening is skipped
 * while paused.
 */
using UnityEngine;

public class BallChangeButton : menuButton 
{
	public Transform changeballDlg;

	// Use this for initialization
	void Start () 
	{
		btnSnd = GameObject.Find("Button_SD").audio;
	}

	void Update()
	{
	}

	void OnMouseUp()
	{
		if (Global.transit || Global.ballCount == 0)
			return;

		MouseUp();
		transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

		if (Global.bPaused) 
			return;

		changeballDlg.position = new Vector3(100.0f, 0.0f, 20.0f);
		Global.inBallSelect = true;
		Time.timeScale = 0.0f;
	}
	
	void OnMouseDown()
	{
		if (Global.transit || Global.ballCount == 0)
			return;

		MouseDown();
		transform.localScale = new Vector3(1.65f, 1.65f, 1.65f);
	}
}
