/*
 * Shared base for the help page arrows. Subclasses set direction and initialPos in Start, and
 * Update then slides the arrow 0 to 0.15 units along x, rightward when direction is true.
 */
using UnityEngine;

public class HelpPageButton : MonoBehaviour {

	public HelpBoard script;
	public AudioSource aud;
	[HideInInspector]
	public bool direction;
	[HideInInspector]
	public Vector3 initialPos;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3 (initialPos.x + Mathf.PingPong (Time.time, 0.3f) / 2 * (direction ? 1 : -1), initialPos.y, initialPos.z);
	}

	public void MouseDown() {
		aud.Play();
		this.transform.localScale = new Vector3(5.5f, 5.5f, 5.5f);
	}
	
	public void MouseUp() {
		this.transform.localScale = new Vector3(5.0f, 5.0f, 5.0f);
	}
}
