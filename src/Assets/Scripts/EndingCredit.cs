using UnityEngine;

public class EndingCredit : MonoBehaviour 
{
	public float delay = 40.0f;

	private float up;
	private bool isScrolling;

	// Use this for initialization
	void Start () 
	{
		isScrolling = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (isScrolling)
		{
			// Covers 110 units in delay seconds at any frame rate. The default 40 s gives 2.75
			// units per second.
			float ration = 110.0f * Time.deltaTime / delay;

			up += ration;
			transform.position += new Vector3(0.0f, ration, 0.0f);

			if (up >= 110.0f)
			{
				isScrolling = false;

				// Resets balls to 8 and the stage to the first before leaving.
				Global.ballCount = 8;
				Global.stageNo = 0;		// 엔딩보고 돌아가면 처음부터 다시시작

				Global.transit = true;

				// 최하 랭킹보다 높지 않아도 메인 스테이지로 이동하도록
				if (Global.score >= Global.lowestScore && Global.score != 0) {
					Application.LoadLevel("Ranking");
				}
				else {
					Application.LoadLevel("MainPage");
				}
			}
		}
	}
}
