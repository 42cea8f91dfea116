/*
 * Sets hell mode and builds a hell stage: two cameras, the Global and button-sound objects, a
 * ShootBall controller holding seven ball prefabs, and five tagged cans. It then throws one ball
 * at each of four cans in turn. Each throw presses Fire1 for ShootBall's Update, reports the
 * clone's collision with the target through Host, and prints the ball count and scene names.
 */
using System;
using UnityEngine;

// 예제 : 지옥 스테이지 하나를 씬처럼 만들고 (Unity 가 하는 일만 대신함) 깡통에 공을 던져봄
public static class Program
{
	static void Main()
	{
		Global.bHellMode = true;
		BuildStage();
		Host.Step();
		Console.WriteLine("Stage start: {0} balls", Global.ballCount);

		foreach (string target in new string[] { "Can_Org", "Can_Ice", "Can_Bonus", "Can_Death" })
		{
			// The centre of the 800 by 1280 screen, (400, 640), maps in the Camera stub to
			// normalized (0, 0). So with the identity rotation, ShootBall gives the ball velocity
			// (0, 0, 20), straight along the camera's forward axis.
			Host.Press("Fire1", new Vector3(Screen.width / 2, Screen.height / 2, 0.0f));
			Host.Step();
			// Instantiate names a clone after its prefab plus "(Clone)", and Find returns the
			// first match in the scene list.
			Host.Collide(GameObject.Find("Ball01(Clone)"), GameObject.Find(target));
			Host.Step(100);

			Console.WriteLine("Ball hits {0}: {1} balls left; scene: {2}", target, Global.ballCount,
				string.Join(", ", Host.Scene.ConvertAll(g => g.name)));
		}

		// The first Can_Org sits at x = -5 and Can_Ice at x = -2.5. Their squared distance of 6.25
		// is inside SpecialCan's radius of 3 (squared 9); the second Can_Org, at x = 5, is not.
		Can beside = GameObject.Find("Can_Org").GetComponent<Can>();
		Console.WriteLine("Can_Org beside Can_Ice wears the ice texture: {0}", beside.renderer.material.GetTexture("_MainTex") == beside.texIce);
	}

	// 장면 전환 스크립트를 가진 메인 카메라와 서브 카메라
	public static GameObject BuildCameras()
	{
		GameObject mainCam = new GameObject("Main_Cam") { tag = "MainCamera" };
		mainCam.AddComponent<Camera>();
		// SceneTransition colours renderer.material, so the camera needs a Renderer or that lookup
		// yields null.
		mainCam.AddComponent<Renderer>();
		mainCam.AddComponent<SceneTransition>();
		mainCam.transform.position = new Vector3(0.0f, 5.0f, 0.0f);
		new GameObject("SubCamera") { tag = "SubCamera" }.AddComponent<Camera>();
		return mainCam;
	}

	// 씬에 있는 그대로 : 카메라, Global, 버튼 사운드, 공 던지는 컨트롤러, 판정선, 깡통들
	public static ShootBall BuildStage()
	{
		GameObject mainCam = BuildCameras();
		new GameObject("Global").AddComponent<Global>();
		new GameObject("Button_SD").AddComponent<AudioSource>();

		ShootBall shoot = new GameObject("ShootBall").AddComponent<ShootBall>();
		shoot.cam = mainCam.camera;
		shoot.initialVelocity = 20.0f;
		shoot.judgementPos = new GameObject("JudgementLine").transform;
		shoot.judgementPos.position = new Vector3(0.0f, -5.0f, 0.0f);
		shoot.ballPrefab = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			Ball ball = Host.Prefab(new GameObject(string.Format("Ball{0:00}", i + 1))).AddComponent<Ball>();
			ball.gameObject.AddComponent<Rigidbody>();
			ball.ballID = i;
			ball.sparkPrefab = Host.Prefab(new GameObject("Spark"));
			ball.bonusPrefab = Host.Prefab(new GameObject("BonusEffect"));
			ball.deathPrefab = Host.Prefab(new GameObject("DeathEffect"));
			ball.ballEffect = Host.Prefab(new GameObject("BallEffect"));
			shoot.ballPrefab[i] = ball.gameObject;
		}

		string[] cans = { "Can_Org", "Can_Ice", "Can_Bonus", "Can_Death", "Can_Org" };
		for (int i = 0; i < cans.Length; i++)
		{
			Can can = new GameObject(cans[i]) { tag = "TG_Can" }.AddComponent<Can>();
			can.canSnd = can.gameObject.AddComponent<AudioSource>();
			can.gameObject.AddComponent<Renderer>();
			can.gameObject.AddComponent<FixedJoint>();
			can.texIce = new Texture();
			can.texLight = new Texture();
			can.texInvisible = new Texture();
			can.transform.position = new Vector3(i * 2.5f - 5.0f, 2.0f, 20.0f);
			if (cans[i] == "Can_Ice")
				can.gameObject.AddComponent<SpecialCan>();
		}
		return shoot;
	}
}
