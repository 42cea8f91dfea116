using UnityEngine;
using Xunit;

// 메인 페이지의 도움말, 엔딩 크레딧, 뒤로가기 버튼, Global 의 저장된 설정과 화면 맞추기
public class MenuTests : SceneTest
{
	[Fact]
	public void HelpPagesWalkForwardAndBackAndTheExitHidesTheBoard()
	{
		HelpBoard board = Make<HelpBoard>("Help_Board");
		board.board = board.gameObject;
		board.tex = new Texture[] { new Texture(), new Texture(), new Texture(), new Texture() };
		HelpNextPage next = Make<HelpNextPage>("Next");
		HelpBackPage back = Make<HelpBackPage>("Back");
		next.transform.localPosition = new Vector3(3.0f, 0.0f, 0.0f);
		back.transform.localPosition = new Vector3(-3.0f, 0.0f, 0.0f);
		foreach (HelpPageButton button in new HelpPageButton[] { next, back })
		{
			button.script = board;
			button.aud = button.gameObject.AddComponent<AudioSource>();
		}
		board.nextButton = next.gameObject;
		board.backButton = back.gameObject;
		HelpExitButton exit = Make<HelpExitButton>("HelpExit");
		exit.aud = next.aud;
		Host.Step(5);
		Assert.Equal(0.0f, back.transform.localScale.x);
		Assert.True(next.transform.localPosition.x > 3.0f && back.transform.localPosition.x < -3.0f);

		for (int i = 0; i < 3; i++)
			Host.Click(next.gameObject);
		Assert.True(next.aud.isPlaying);
		Assert.Same(board.tex[3], board.renderer.material.GetTexture("_MainTex"));
		Assert.Equal(0.0f, next.transform.localScale.x);
		Assert.Equal(5.0f, back.transform.localScale.x);

		Host.Click(back.gameObject);
		Assert.Same(board.tex[2], board.renderer.material.GetTexture("_MainTex"));
		Assert.Equal(5.0f, next.transform.localScale.x);
		board.resetHelp();
		Assert.Same(board.tex[0], board.renderer.material.GetTexture("_MainTex"));
		Assert.Equal(0.0f, back.transform.localScale.x);

		Host.Click(exit.gameObject);
		Assert.Equal(new Vector3(100.0f, 0.0f, 200.0f), board.transform.localPosition);
		Assert.Equal(0.0f, board.transform.localScale.x);
	}

	[Theory]
	[InlineData(300, 200, "Ranking")]
	[InlineData(100, 200, "MainPage")]
	[InlineData(0, 0, "MainPage")]
	public void EndingCreditsRiseThenGoToRankingOnlyWithAScoreAboveTheLowest(int score, int lowest, string level)
	{
		Global.score = score;
		Global.lowestScore = lowest;
		Global.stageNo = 9;
		EndingCredit credit = new GameObject("Credit").AddComponent<EndingCredit>();
		credit.delay = 2.0f;
		Host.Step(99);
		Assert.Null(Application.loadedLevelName);
		Host.Step(2);
		Assert.InRange(credit.transform.position.y, 110.0f, 111.2f);
		Assert.Equal(8, Global.ballCount);
		Assert.Equal(0, Global.stageNo);
		Assert.True(Global.transit);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("EndingStage", 300, "Ranking")]
	[InlineData("EndingStage", 100, "MainPage")]
	[InlineData("HellStage001", 300, "MainPage")]
	public void BackButtonFadesOutToMainPageOrFromTheEndingToRanking(string from, int score, string level)
	{
		GameObject fade = new GameObject("Fade");
		fade.AddComponent<Renderer>();
		fade.AddComponent<SceneTransition>();
		fade.transform.parent = new GameObject("Main_Cam").transform;
		BackButton back = new GameObject("BackButton").AddComponent<BackButton>();
		back.aud = back.gameObject.AddComponent<AudioSource>();
		Global.score = score;
		Global.lowestScore = 200;
		Application.loadedLevelName = from;
		Host.Step();

		Host.Click(back.gameObject);
		Assert.True(back.aud.isPlaying);
		Assert.Equal(level, Application.loadedLevelName);
		Host.Step(51);
		Assert.Equal(1.0f, fade.renderer.material.color.a);

		Application.loadedLevelName = from;
		Application.platform = RuntimePlatform.Android;
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void GlobalReadsTheSavedSettingsAndStaysOne()
	{
		PlayerPrefs.SetInt("scores[4]", 120);
		PlayerPrefs.SetInt("hellRate", 3);
		PlayerPrefs.SetInt("point", 500);
		PlayerPrefs.SetInt("hellBallCount", 7);
		PlayerPrefs.SetInt("buyableItems08", 1);
		Program.BuildCameras();
		Global global = Global.Instance;
		Assert.Same(global, Global.Instance);
		Host.Step();

		Assert.Same(global, GameObject.Find("Global").GetComponent<Global>());
		Assert.Equal(120, Global.lowestScore);
		Assert.Equal(3, Global.iRate);
		Assert.Equal(500, Global.point);
		Assert.Equal(7, Global.hellBallCount);
		Assert.Equal(new int[] { 0, 0, 0, 0, 0, 0, 0, 1 }, Global.buyableItems);
	}

	[Theory]
	[InlineData(1600, 1000, 0.3046875f, 0.0f, 0.390625f, 1.0f)]
	[InlineData(1000, 2000, 0.0f, 0.1f, 1.0f, 0.8f)]
	public void SetCamsFitsTenBySixteenWithBarsAtTheSidesOrTopAndBottom(int width, int height, float x, float y, float w, float h)
	{
		Screen.width = width;
		Screen.height = height;
		Program.BuildCameras();
		Global.SetCams();
		foreach (string tag in new string[] { "MainCamera", "SubCamera" })
		{
			Camera cam = GameObject.FindWithTag(tag).camera;
			Assert.Equal(0.625f, cam.aspect);
			Assert.Equal(x, cam.rect.x, 4);
			Assert.Equal(y, cam.rect.y, 4);
			Assert.Equal(w, cam.rect.width, 4);
			Assert.Equal(h, cam.rect.height, 4);
		}
	}
}
