using UnityEngine;

public class HelpBackPage : HelpPageButton {

	// Use this for initialization
	void Start () {
		// false makes the arrow bob to the left.
		direction = false;
		initialPos = transform.localPosition;
	}
	
	// Buttons Methods

	void OnMouseDown() {
		MouseDown ();
	}

	void OnMouseUp() {
		MouseUp ();
		script.BackPage ();
	}

}
