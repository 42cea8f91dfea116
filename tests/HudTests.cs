using UnityEngine;
using Xunit;

// 게임 화면의 메뉴 : 일시정지, 공 바꾸기, 나가기
public class HudTests : SceneTest
{
	StopBtn stop;
	ChangeBall dialog;
	BallChangeButton changeButton;
	ChangeBallExitBtn dialogExit;
	SelectBall[] balls = new SelectBall[3];
	ExitToMain exit;

	public HudTests()
	{
		Program.BuildStage();
		stop = Make<StopBtn>("StopBtn");
		stop.menuBar = new GameObject("MenuBar").transform;
		stop.menuBar.position = new Vector3(82.1f, 3.0f, 0.0f);
		stop.darken = new GameObject("Darken").transform;
		stop.pausedTXT = Make<TextMesh>("PausedTXT");
		stop.upTex = new Texture();

		dialog = Make<ChangeBall>("ChangeBallDlg");
		dialog.transform.position = new Vector3(200.0f, 0.0f, 20.0f);
		dialog.selected = new GameObject("Mark").transform;
		dialog.items = new Transform[7];
		for (int i = 0; i < 7; i++)
		{
			dialog.items[i] = new GameObject("Lock").AddComponent<Renderer>().transform;
			dialog.items[i].position = new Vector3(100.0f + i, 0.0f, 20.0f);
		}
		for (int i = 0; i < 3; i++)
		{
			balls[i] = Make<SelectBall>("Ball");
			balls[i].ballID = i;
			balls[i].script = dialog;
		}
		changeButton = Make<BallChangeButton>("BallChangeBtn");
		changeButton.changeballDlg = dialog.transform;
		dialogExit = Make<ChangeBallExitBtn>("ExitBtn");
		dialogExit.changeballDlg = dialog.transform;
		exit = Make<ExitToMain>("ExitToMain");
		PlayerPrefs.SetInt("buyableItems02", 1);
		Host.Step();
	}

	[Fact]
	public void StopButtonPausesAndASecondClickResumes()
	{
		Host.Click(stop.gameObject);
		Assert.True(GameObject.Find("Button_SD").audio.isPlaying);
		Assert.Same(stop.upTex, stop.renderer.material.GetTexture("_MainTex"));
		Assert.Equal(86.8f, stop.menuBar.position.x);
		Assert.Equal(2.0f, stop.darken.localScale.x);
		Assert.True(stop.pausedTXT.renderer.enabled);
		Assert.Equal(-4.6f, stop.pausedTXT.transform.position.x, 3);
		Assert.Equal(0.0f, Time.timeScale);
		Assert.True(Global.bPaused);

		Host.Click(stop.gameObject);
		Assert.Equal(82.1f, stop.menuBar.position.x);
		Assert.False(stop.pausedTXT.renderer.enabled);
		Assert.Equal(1.0f, Time.timeScale);
		Assert.False(Global.bPaused);
	}

	[Fact]
	public void StopButtonIsRefusedInTransitAndDoesNotToggleOverTheBallDialog()
	{
		Global.transit = true;
		Host.Click(stop.gameObject);
		Assert.False(GameObject.Find("Button_SD").audio.isPlaying);

		Global.transit = false;
		Global.inBallSelect = true;
		Host.Click(stop.gameObject);
		Assert.Equal(82.1f, stop.menuBar.position.x);
		Assert.False(Global.bPaused);
	}

	[Fact]
	public void BallDialogShowsOwnedBallsAndSelectsOnlyThose()
	{
		Assert.False(dialog.items[0].renderer.enabled);
		Assert.True(dialog.items[1].renderer.enabled);
		Assert.False(dialog.items[2].renderer.enabled);
		Assert.Equal(dialog.items[0].position, dialog.selected.position);

		Host.Click(changeButton.gameObject);
		Assert.Equal(new Vector3(100.0f, 0.0f, 20.0f), dialog.transform.position);
		Assert.Equal(0.0f, Time.timeScale);
		Assert.True(Global.inBallSelect);

		Host.Click(balls[1].gameObject);	// 사지 않은 공
		Assert.Equal(0, Global.currentBallType);
		Host.Click(balls[2].gameObject);
		Assert.Equal(2, Global.currentBallType);
		Assert.Equal(dialog.items[2].position, dialog.selected.position);
		Host.Click(balls[2].gameObject);	// 다시 누르면 닫힘
		Assert.Equal(200.0f, dialog.transform.position.x);
		Assert.Equal(1.0f, Time.timeScale);

		Host.Click(changeButton.gameObject);
		Host.Click(dialogExit.gameObject);
		Assert.Equal(200.0f, dialog.transform.position.x);
		Assert.False(Global.inBallSelect);
		Assert.Equal(1.0f, Time.timeScale);

		Global.bPaused = true;
		Host.Click(changeButton.gameObject);
		Assert.Equal(200.0f, dialog.transform.position.x);
	}

	[Fact]
	public void ExitGoesToChooseStageOrToMainPageInHellModeAndOnAndroidBack()
	{
		Global.score = 120;
		Global.bPaused = true;
		Time.timeScale = 0.0f;
		Host.Click(exit.gameObject);
		Assert.Equal(0, Global.score);
		Assert.Equal(1.0f, Time.timeScale);
		Assert.False(Global.bPaused);
		Assert.Equal("ChooseStage", Application.loadedLevelName);
		Host.Step(10);
		Assert.Equal(0.2f, GameObject.Find("Main_Cam").renderer.material.color.a, 3);

		Global.bHellMode = true;
		Host.Click(exit.gameObject);
		Assert.Equal("MainPage", Application.loadedLevelName);

		Global.bHellMode = false;
		Application.loadedLevelName = null;
		Application.platform = RuntimePlatform.Android;
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal("MainPage", Application.loadedLevelName);
	}
}
