/*
 * Holds game-wide state in static fields that outlive scene loads. When its component starts, it
 * loads saved values from PlayerPrefs and fits the main and sub cameras to a 10:16 view. Instance
 * creates the Global object on first access and keeps it across scene changes.
 */
using UnityEngine;

public class Global : MonoBehaviour 
{
	public static int hellBallCount;
	public static int canCount;

	// 현재 진행중인 스테이지
	public static int stageNo;

	// 옮겨갈때 초기화가 필요한 경우가 있음
	public static bool transit;

	// 기록 갱신을 체크하기 위해서
	public static int lowestScore;

	// 하드모드 체크
	public static bool bHellMode;

	// 깡통 장애물 확률
	public static int iRate;

	public static bool cleared;
	public static int WoWCount;

	public static bool bPaused = false;
	public static bool inBallSelect = false;

	public static int ballCount = 5;	// 기존 5개에서 시작
	public static int score = -1;		// 스코어 기본점수는 -1

	public static int point;			// 상점에서 사용할 포인트
	public static int[] buyableItems;   // 살수 있는 아이템들의 목록을 갖고있음
	public static int currentBallType;	// 현재 선택된 볼의 타입

	private static Global instance = null;

	public static Global Instance
	{
		get 
		{
			if (instance == null)
			{
				instance = new GameObject("Global").AddComponent<Global>();
				DontDestroyOnLoad(instance);
			}
			
			return instance;
		}
	}
	
	public void OnApplicationQuit() {
		instance = null;
	}

	void Start()
	{
		SetCams ();

		// 기록 저장할 것들 Load
		buyableItems = new int[8];
		// PlayerPrefs.GetInt returns 0 for keys never saved.
		lowestScore = PlayerPrefs.GetInt("scores[4]");
		iRate = PlayerPrefs.GetInt("hellRate");
		point = PlayerPrefs.GetInt("point");
		hellBallCount = PlayerPrefs.GetInt("hellBallCount");

		for (int i=0; i<8; i++) {
			// Keys run buyableItems01 through buyableItems08.
			string key = string.Format("buyableItems{0:00}", i+1);
			buyableItems[i] = PlayerPrefs.GetInt(key);
		}
	}

	public static void SetCams()
	{
		GameObject mCam = GameObject.FindWithTag("MainCamera");
		GameObject sCam = GameObject.FindWithTag("SubCamera");

		Camera xmCam = mCam.camera;
		Camera xsCam = sCam.camera;

		// 5/8 equals 10:16, the width-to-height ratio the viewport is fitted to.
		float mtarget = 5.0f/8.0f;
		
		int iwidth = Screen.width;
		int iheight = Screen.height;
		
		xmCam.aspect = mtarget;
		xsCam.aspect = mtarget;
		
		// Example at 1536x2048: 1536*16/2048 is 12, so the 10-wide view leaves (12-10)/2 = 1 on
		// each side, giving x 1/12, width 10/12 and height 1.
		float wtarget = (((float)iwidth * 16 / iheight) - 10) / 2.0f;
		float htarget;
		
		float rwidth, rheight;
		
		// Negative means the screen is narrower than 10:16, so the bars go top and bottom; at
		// 1080x1920 this gives y 0.05 and height 0.9.
		if (wtarget < 0)
		{
			wtarget = 0.0f;
			rwidth = 1;
			
			htarget = (((float)iheight * 10 / iwidth) - 16)/2.0f;
			rheight = ((float)iheight * 10 / iwidth);
			
			htarget /= rheight;
			rheight = 16.0f / rheight;
		}
		else
		{
			htarget = 0.0f;
			rwidth = (float)iwidth * 16 / iheight;
			
			wtarget /= rwidth;
			rwidth = 10.0f / rwidth;
			rheight = 1;
		}
		
		xmCam.rect = new Rect(wtarget, htarget, rwidth, rheight);
		xsCam.rect = new Rect(wtarget, htarget, rwidth, rheight);
	}
}
