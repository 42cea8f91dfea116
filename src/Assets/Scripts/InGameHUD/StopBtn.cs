/*
 * Toggles the pause menu on release, judging its state by menuBar's x. At 82.1 it moves the bar to
 * 86.8, darkens the screen, shows pausedTXT and freezes time; any other x reverses all of that.
 */
using UnityEngine;

public class StopBtn : menuButton 
{
	public Transform menuBar;
	public Transform darken;
	public TextMesh pausedTXT;

	private Vector3 menuPos;

	// Use this for initialization
	void Start () 
	{
		menuPos = menuBar.position;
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
		transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		// The ball selection dialog blocks pausing; this check comes after the texture is
		// restored.
		if (Global.inBallSelect)
			return;

		Vector3 newPos;
		if (menuBar.position.x == 82.1f)
		{
			// menuPos keeps the bar's starting y and z.
			newPos = new Vector3(86.8f, menuPos.y, menuPos.z);
			darken.localScale = new Vector3(2.0f, 2.0f, 2.0f);
			pausedTXT.transform.Translate(-4.6f, 0.0f, 0.0f);
			pausedTXT.renderer.enabled = true;
			Time.timeScale = 0.0f;
			Global.bPaused = true;
		}
		else
		{
			newPos = new Vector3(82.1f, menuPos.y, menuPos.z);
			darken.localScale = new Vector3(0.0f, 0.0f, 0.0f);
			pausedTXT.transform.Translate(4.6f, 0.0f, 0.0f);
			pausedTXT.renderer.enabled = false;
			Time.timeScale = 1.0f;
			Global.bPaused = false;
		}

		menuBar.position = newPos;
	}

	void OnMouseDown()
	{
		if (Global.transit || Global.ballCount == 0)
			return;

		MouseDown();
		transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
	}
}
