using UnityEngine;
using Xunit;

// 보너스 스테이지 : 카운트다운, 깡통 떨구기, 보너스 공, 깡통 점수, 점수 합산과 다음 스테이지
public class BonusStageTests : SceneTest
{
	BonusStage stage;

	public BonusStageTests()
	{
		stage = BuildBonusStage();
	}

	// 0.2초마다 하나씩, 깡통 n 개를 떨굼
	GameObject[] Drop(int n)
	{
		Host.Step();
		stage.bStarted = true;
		Host.Step(n, 0.2f);
		stage.bStarted = false;
		return Host.Scene.FindAll(g => g.GetComponent<BonusCan>() != null).ToArray();
	}

	GameObject Shoot()
	{
		Host.Press("Fire1", Center);
		Host.Step();
		return GameObject.Find("BonusBall(Clone)");
	}

	[Fact]
	public void CountDownShowsThreeTwoOneStartThenStartsTheStage()
	{
		CountDown countDown = GameObject.Find("CountDown").GetComponent<CountDown>();
		TextMesh text = countDown.GetComponent<TextMesh>();
		Host.Step();
		Assert.True(GameObject.Find("ReadyGo_SD").audio.isPlaying);
		foreach (string shown in new string[] { "3", "2", "1", "Start!" })
		{
			Assert.Equal(shown, text.text);
			Assert.False(stage.bStarted);
			Host.Step(1, 1.0f);
		}
		Assert.True(stage.bStarted);
		Assert.Null(GameObject.Find("CountDown"));
	}

	[Fact]
	public void BonusRunCountsDownAndDropsWiredBonusCans()
	{
		GameObject[] cans = Drop(2);
		Assert.Null(stage.controller.GetComponent<ShootBall>());
		Assert.Equal("Time : 29.80", stage.time.text);
		Assert.Equal("000000", stage.point.text);
		Assert.Equal(2, cans.Length);
		foreach (GameObject can in cans)
		{
			Assert.Null(can.GetComponent<Can>());
			Assert.Same(stage, can.GetComponent<BonusCan>().script);
		}
	}

	[Fact]
	public void BonusBallIsGoneOnACanOrBelowTheFloor()
	{
		GameObject can = Drop(1)[0];
		GameObject ball = Shoot();
		Assert.Equal(30.0f, ball.rigidbody.velocity.z, 3);
		Host.Collide(ball, can);
		Host.Step();
		Assert.DoesNotContain(ball, Host.Scene);

		ball = Shoot();
		ball.transform.position = new Vector3(0.0f, -20.0f, 0.0f);
		Host.Step();
		Assert.DoesNotContain(ball, Host.Scene);
	}

	[Fact]
	public void BonusCanScoresOnABallHitOrAnExplosionAndFallsAway()
	{
		for (int i = 0; i < 4; i++)
			stage.bonusCanPrefab[i] = stage.bonusCanPrefab[0];
		GameObject[] cans = Drop(3);
		Host.Collide(Shoot(), cans[0]);
		Assert.Equal(2, stage.localScore);
		Assert.NotNull(GameObject.Find("Spark(Clone)"));
		Assert.True(cans[0].GetComponent<BonusCan>().canSnd.isPlaying);
		Assert.True(stage.scoreSND.isPlaying);

		cans[1].SendMessage("Freeze");
		Assert.Equal(4, stage.localScore);
		Assert.Same(stage.canTX[0], cans[1].renderer.material.GetTexture("_MainTex"));
		cans[2].transform.position = new Vector3(0.0f, -20.0f, 40.0f);
		Host.Step(30);
		Assert.Empty(Host.Scene.FindAll(g => g.GetComponent<BonusCan>() != null));
	}

	[Fact]
	public void BoomCanHitByABonusBallScoresTheCansNearIt()
	{
		for (int i = 0; i < 4; i++)
			stage.bonusCanPrefab[i] = stage.bonusCanPrefab[1];
		GameObject[] cans = Drop(3);
		cans[0].transform.position = new Vector3(0.0f, 0.0f, 40.0f);
		cans[1].transform.position = new Vector3(1.0f, 0.0f, 40.0f);
		cans[2].transform.position = new Vector3(0.0f, 0.0f, 60.0f);

		Host.Collide(Shoot(), cans[0]);
		Assert.Equal(2 + 2 + 2, stage.localScore);
		Host.Step(30);
		Assert.DoesNotContain(cans[0], Host.Scene);
		Assert.DoesNotContain(cans[1], Host.Scene);
		Assert.Contains(cans[2], Host.Scene);
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(399, 0)]
	[InlineData(400, 1)]
	[InlineData(500, 2)]
	public void TallyMovesPointsIntoTheScoreGivesBallsAndLoadsTheNextStage(int points, int balls)
	{
		Global.score = 100;
		Global.ballCount = 3;
		Global.stageNo = 4;
		Host.Step();
		stage.localScore = points;
		stage.bStarted = true;
		Host.Step(2, 15.0f);
		Assert.Null(Shoot());
		Assert.True(stage.script.renderer.enabled);

		Host.Step(points + 1);
		Assert.Equal(100 + points, Global.score);
		Assert.Equal(3 + balls, Global.ballCount);
		Assert.Equal(balls > 0, stage.script.ballIcon.renderer.enabled);
		Assert.Equal(balls > 0 ? "X" + balls : null, stage.script.addBallTxt.text);
		Assert.True(stage.script.countSND.isPlaying);

		Host.Step(1, 2.0f);
		Assert.Equal("HellStage005", Application.loadedLevelName);
	}
}
