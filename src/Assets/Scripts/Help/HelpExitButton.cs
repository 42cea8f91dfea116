using UnityEngine;

public class HelpExitButton : MonoBehaviour {

	public AudioSource aud;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame and Buttons Methods
	void Update () {
	}

	void OnMouseDown() {
		this.transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
		aud.Play ();
	}
	
	/// <summary>
	/// The board is closed by moving it to x 100 and scaling it to zero, not by deactivating it.
	/// </summary>
	void OnMouseUp() {
		this.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		GameObject.Find ("Help_Board").transform.localPosition = new Vector3 (100.0f, 0.0f, 200.0f);
		GameObject.Find ("Help_Board").transform.localScale = new Vector3 (0, 0, 0);
	}
}
