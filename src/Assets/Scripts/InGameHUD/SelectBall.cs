using UnityEngine;

public class SelectBall : MonoBehaviour {
    public int ballID;
    private AudioSource snd;
    public ChangeBall script;

	// Use this for initialization
    void Start() {
        //regular sound effect
        snd = GameObject.Find("Button_SD").audio;
	}
	
	// Update is called once per frame
    void Update() {
	
	}

    void OnMouseDown() {
        snd.Play();
    }

    void OnMouseUp() {
        // Clicking the ball already in use closes the selector and restores normal game speed.
        if (Global.currentBallType == ballID) {
            script.gameObject.transform.position = new Vector3(200f, 0f, 20f);
            Global.inBallSelect = false;
            Time.timeScale = 1f;
        }
        // Called on every release, even after closing.
        script.selectBall(ballID);
    }
}
