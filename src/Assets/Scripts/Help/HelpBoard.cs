/*
 * Pages the help board through tex[0] to tex[3], so tex needs four entries. Buttons are hidden
 * with zero scale and shown at scale 5. NextPage hides the next button on page 3, BackPage hides
 * the back button on page 0, and resetHelp returns to page 0.
 */
using UnityEngine;

public class HelpBoard : MonoBehaviour {

	private int currentPage;
	
	public GameObject board;
	public Texture[] tex;
	public GameObject backButton;
	public GameObject nextButton;

	// Use this for initialization
	void Start () {
		// Starts on the first page, where going back is not possible.
		backButton.transform.localScale = new Vector3 (0, 0, 0);
		currentPage = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void NextPage() {
		backButton.transform.localScale = new Vector3 (5, 5, 5);
		currentPage++;
		if (currentPage >= 3) {
			nextButton.transform.localScale = new Vector3 (0, 0, 0);
			currentPage = 3;
		}
		board.renderer.material.SetTexture ("_MainTex", this.tex[currentPage]);
	}

	public void BackPage() {
		nextButton.transform.localScale = new Vector3 (5, 5, 5);
		currentPage--;
		if (currentPage <= 0) {
			backButton.transform.localScale = new Vector3 (0, 0, 0);
			currentPage = 0;
		}
		board.renderer.material.SetTexture ("_MainTex", this.tex[currentPage]);
	}

	public void resetHelp() {
		currentPage = 0;
		board.renderer.material.SetTexture ("_MainTex", this.tex[currentPage]);
		backButton.transform.localScale = new Vector3 (0, 0, 0);
		nextButton.transform.localScale = new Vector3 (5, 5, 5);
	}
}
