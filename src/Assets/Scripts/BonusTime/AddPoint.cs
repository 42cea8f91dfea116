using UnityEngine;

public class AddPoint : MonoBehaviour 
{
	public BonusStage script;
	[HideInInspector]
	public bool bStarted;
	[HideInInspector]
	public int localPoint;			// 보너스 점수를 계산하기 위한 변수.

	public TextMesh addBallTxt;		// 추가된 공의 갯수
	public GameObject ballIcon;
	public AudioSource countSND;

	private TextMesh thisText;
	[HideInInspector]
	public int bonusBalls;			// 추가된 공의 갯수

	// Use this for initialization
	void Start () 
	{
		bonusBalls = 0;

		thisText = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// One point moves from localPoint into Global.score each frame, so 300 points take 300
		// frames.
		if (bStarted)
		{
			if (localPoint > 0)		// 0점이면 더하지 않고 다음 스테이지로
			{
				Global.score ++;
				localPoint --;
			}

			// The count sound is restarted whenever it stops.
			if (!countSND.isPlaying)
				countSND.Play();

			// This is reached with a starting total of 0 as well. Clearing bStarted makes the ball
			// award and GoToNextStage happen once.
			if (localPoint == 0)
			{
				bStarted = false;		// 중복실행을 방지하기 위해서

				if (bonusBalls != 0)
				{
					ballIcon.renderer.enabled = true;
					addBallTxt.renderer.enabled = true;

					addBallTxt.text = string.Format("X{0}", bonusBalls);
					Global.ballCount += bonusBalls;
				}

				script.gameObject.SendMessage("GoToNextStage");
			}

			thisText.text = string.Format("Total Point : {0:000000}", Global.score);
		}
	}
}
