/*
 * On release, closes the ball selection dialog by moving it to x 200, clearing inBallSelect and
 * restoring normal time. A press shrinks the button and plays Button_SD.
 */
using UnityEngine;

public class ChangeBallExitBtn : MonoBehaviour 
{
	public Transform changeballDlg;
	[HideInInspector]
	public AudioSource aud;

	// Use this for initialization
	void Start () 
	{
		aud = GameObject.Find("Button_SD").audio;
	}

	// Update is called once per frame
	void Update () 
	{
	}

	void OnMouseDown()
	{
		transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		aud.Play();
	}
	
	void OnMouseUp()
	{
		transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

		changeballDlg.position = new Vector3(200.0f, 0.0f, 20.0f);
		Global.inBallSelect = false;
		Time.timeScale = 1.0f;
	}
}
