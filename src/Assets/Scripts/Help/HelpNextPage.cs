/*
 * Next-page arrow that bobs to the right and, on release, advances the help board.
 */
using UnityEngine;

public class HelpNextPage : HelpPageButton {

	// Use this for initialization
	void Start () {
		direction = true;
		initialPos = transform.localPosition;
	}

	void OnMouseDown() {
		MouseDown ();
	}
	
	void OnMouseUp() {
		MouseUp ();
		script.NextPage ();
	}

}
