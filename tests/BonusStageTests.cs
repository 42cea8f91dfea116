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
}
