using UnityEngine;
using Xunit;

// 스크립트들이 정적 상태를 같이 쓰므로 테스트는 하나씩 차례로
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 테스트마다 엔진과 Global 의 정적 상태를 게임을 처음 켰을 때로 되돌림
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		Global.ballCount = 5;
		Global.score = -1;
		Global.stageNo = 0;
		Global.lowestScore = 0;
		Global.currentBallType = 0;
		Global.bPaused = Global.inBallSelect = Global.transit = Global.bHellMode = false;
	}

	protected static Vector3 Center { get { return new Vector3(Screen.width / 2, Screen.height / 2, 0.0f); } }

	// 보너스 스테이지 씬 : 카운트다운, 컨트롤러 (ShootBall, BonusShoot), 떨어뜨릴 깡통 프리팹, 점수판
	protected static BonusStage BuildBonusStage()
	{
		GameObject mainCam = Program.BuildCameras();
		new GameObject("ReadyGo_SD").AddComponent<AudioSource>();

		BonusStage stage = new GameObject("BonusStage").AddComponent<BonusStage>();
		stage.controller = new GameObject("Controller");
		stage.controller.AddComponent<ShootBall>();
		BonusShoot shoot = stage.controller.AddComponent<BonusShoot>();
		shoot.cam = mainCam.camera;
		shoot.initialVelocity = 30.0f;
		shoot.ballPrefab = Host.Prefab(new GameObject("BonusBall"));
		shoot.ballPrefab.AddComponent<BonusBall>();
		shoot.ballPrefab.AddComponent<Rigidbody>();

		stage.effectPrefab = Host.Prefab(new GameObject("Spark"));
		stage.scoreSND = stage.gameObject.AddComponent<AudioSource>();
		stage.point = new GameObject("Point").AddComponent<TextMesh>();
		stage.time = new GameObject("Time").AddComponent<TextMesh>();
		stage.canTX = new Texture[] { new Texture(), new Texture() };
		string[] cans = { "Can_Org", "Can_Boom", "Can_Ice", "Can_Lighting" };
		stage.bonusCanPrefab = new GameObject[4];
		stage.canSnd = new AudioSource[4];
		for (int i = 0; i < 4; i++)
		{
			stage.bonusCanPrefab[i] = Host.Prefab(new GameObject(cans[i]) { tag = "TG_Can" });
			stage.bonusCanPrefab[i].AddComponent<Can>();
			stage.bonusCanPrefab[i].AddComponent<Renderer>();
			stage.bonusCanPrefab[i].AddComponent<Rigidbody>();
			if (i > 0)
				stage.bonusCanPrefab[i].AddComponent<SpecialCan>();
			stage.canSnd[i] = stage.gameObject.AddComponent<AudioSource>();
		}

		AddPoint tally = stage.script = new GameObject("AddPoint").AddComponent<AddPoint>();
		tally.gameObject.AddComponent<TextMesh>();
		tally.gameObject.AddComponent<Renderer>().enabled = false;
		tally.script = stage;
		tally.countSND = tally.gameObject.AddComponent<AudioSource>();
		tally.addBallTxt = new GameObject("AddBall").AddComponent<TextMesh>();
		tally.addBallTxt.gameObject.AddComponent<Renderer>().enabled = false;
		tally.ballIcon = new GameObject("BallIcon");
		tally.ballIcon.AddComponent<Renderer>().enabled = false;

		CountDown countDown = new GameObject("CountDown").AddComponent<CountDown>();
		countDown.gameObject.AddComponent<TextMesh>();
		countDown.count = 3;
		countDown.script = stage;
		return stage;
	}

	// 렌더러를 가진 오브젝트에 스크립트 하나
	protected static T Make<T>(string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>();
		return go.AddComponent<T>();
	}
}
