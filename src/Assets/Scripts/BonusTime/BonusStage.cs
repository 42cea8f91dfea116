using UnityEngine;
using System.Collections;

public class BonusStage : MonoBehaviour 
{
	public GameObject[] bonusCanPrefab;	// 보너스 캔의 종류
	public GameObject controller;
	public GameObject effectPrefab;	// 깡통이 없어질때 사용하려고
	
	public AudioSource[] canSnd;
	public AudioSource scoreSND;

	public TextMesh point;				// 점수
	public TextMesh time;				// 남은 시간

	public Texture[] canTX;				// 기본 깡통의 텍스쳐

	public float Duration = 30;			// 지속시간
	[HideInInspector]
	public bool bStarted;
	[HideInInspector]
	public int localScore;				// 보너스 획득점수

	public AddPoint script;

	private float delay;
	private float delta;
	private bool bEnd;					// 보너스 스테이지가 끝났는지 체크

	// Use this for initialization
	void Start () 
	{
		bStarted = false;
		localScore = 0;

		// 플레이 도중에는 공을 쏠수 없게...
		Destroy(controller.GetComponent<ShootBall>());
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (bEnd)	// 보너스스테이지가 끝났으므로 더이상 장면갱신을 하지 않음
			return;

		point.text = string.Format("{0:000000}", localScore);

		// Runs once, because bEnd stops all later updates. Clamping delay makes the last time
		// shown read 0.00.
		if (delay >= Duration)
		{
			bEnd = true;
			BonusStageClose();
			delay = Duration;
		}
		
		time.text = string.Format("Time : {0:0.00}", Duration - delay);
		
		if (bStarted)
		{
			float dt = Time.deltaTime;
			
			delay += dt;
			delta += dt;

			// One can per 0.2 s. Subtracting keeps the remainder, so 30 s drops about 150 cans, at
			// most one per frame.
			if (delta >= 0.2f)
			{
				// 캔 떨구기
				DropCan();
				delta -= 0.2f;
			}
		}
	}

	void BonusStageClose() {
		// 점수 계산하고 보너스를 주는거느 여기서 해야함.
		//  1. BonusShoot 의 bShot을 false로 변경
		//  2. AddPoint의 localPoint에 localScore를 입력
		//  3. AddPoint의 bStarted = true

		// 1
		controller.GetComponent<BonusShoot>().bShot = false;

		// 2
		script.localPoint = localScore;

		// 500 or more gives 2 balls and 400 to 499 gives 1. Below 400 bonusBalls stays as AddPoint
		// set it.
		if (localScore >= 500)
			script.bonusBalls = 2;
		else if (localScore >= 400)
			script.bonusBalls = 1;

		// 3
		script.bStarted = true;

		// ADD POINT를 주는 오브젝트 보이게
		script.gameObject.renderer.enabled = true;


	}

	void GoToNextStage() {
		// 메시지를 받고 2초 후에 다음 스테이지로 강제 이동하게 됨.

		StartCoroutine(DelaySecond(2));
	}

	private IEnumerator DelaySecond(int delay)
	{
		yield return new WaitForSeconds(delay);

		GameObject.Find("Main_Cam").GetComponent<SceneTransition>().fadeOut();
		
		// stageNo is incremented before the name is built: stage 4 loads "HellStage005".
		int n = ++Global.stageNo;
		string level = string.Format("HellStage{0:D3}", n);
		Application.LoadLevel(level);

	}

	void DropCan()
	{
		// 특수깡통 2/20, 나머지는 기본깡통
		int randomCan;
		// 0 or 1 out of 20 picks a special can, index 1 to 3. bonusCanPrefab and canSnd need at
		// least 4 entries.
		switch (Random.Range(0, 20))
		{
		case 0:
		case 1:			randomCan = Random.Range(1,4); 	break;	// 특수깡통
		default:		randomCan = 0;					break;	// 기본깡통
		}

		GameObject can = (GameObject)Instantiate(
			bonusCanPrefab[randomCan], 
			new Vector3(Random.Range(-10.0f, 10.0f), 17, Random.Range(35.0f, 45.0f)), 
			bonusCanPrefab[randomCan].transform.rotation);
		
		// Destroy takes effect at the end of the frame, so the Can is disabled first to keep it
		// from running meantime.
		can.GetComponent<Can>().enabled = false;
		Destroy(can.GetComponent<Can>());
		can.AddComponent<BonusCan>();

		// canTX[0] is the ice texture and canTX[1] the lighting one.
		can.GetComponent<BonusCan>().texIce = canTX[0];
		can.GetComponent<BonusCan>().texLight= canTX[1];
		can.GetComponent<BonusCan>().canSnd = canSnd[randomCan];
		can.GetComponent<BonusCan>().scoreSND = scoreSND;
		can.GetComponent<BonusCan>().sparkPrefab = effectPrefab;
		can.GetComponent<BonusCan>().script = this;
	}
}
