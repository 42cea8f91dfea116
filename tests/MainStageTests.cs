using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 메인 스테이지 : 공 던지기, 날아가는 공, 깡통에 맞은 공, 깡통 상태
public class MainStageTests : SceneTest
{
	ShootBall shoot;

	public MainStageTests()
	{
		shoot = Program.BuildStage();
	}

	static List<GameObject> Named(string name)
	{
		return Host.Scene.FindAll(g => g.name == name);
	}

	GameObject Throw()
	{
		Host.Step();
		Host.Press("Fire1", Center);
		Host.Step();
		return Host.Scene.FindLast(g => g.GetComponent<Ball>() != null);
	}

	[Fact]
	public void ShootBallThrowsTheCurrentBallTowardThePointer()
	{
		Global.currentBallType = 2;
		GameObject ball = Throw();

		Assert.Equal("Ball03(Clone)", ball.name);
		Assert.Equal(4, Global.ballCount);
		Assert.Same(shoot.judgementPos, ball.GetComponent<Ball>().judgementPos);
		Assert.Equal(shoot.initialVelocity, ball.rigidbody.velocity.z, 3);
		Assert.Equal(shoot.cam.transform.position.x, ball.transform.position.x, 3);
	}

	[Fact]
	public void NoThrowWhilePausedNorAfterTheLastBall()
	{
		Global.ballCount = 1;
		Global.bPaused = true;
		Assert.Null(Throw());

		Global.bPaused = false;
		Throw();
		Throw();
		Assert.Single(Named("Ball01(Clone)"));
		Assert.Equal(0, Global.ballCount);
		Assert.True(shoot.noMoreBall);
	}

	[Fact]
	public void ThrownBallSpinsAndIsRemovedAtTheJudgementLine()
	{
		GameObject ball = Throw();
		Host.Step();
		Assert.True(Quaternion.Angle(Quaternion.identity, ball.transform.rotation) > 1.0f);

		Host.Step(150);
		Assert.DoesNotContain(ball, Host.Scene);
	}

	[Fact]
	public void BigBallGrowsOnACanAndIsRemovedWhenStuck()
	{
		Global.currentBallType = 4;
		GameObject ball = Throw();
		Object.DestroyImmediate(ball.rigidbody);	// 모서리에 걸려 멈춤
		Host.Step();
		Host.Collide(ball, GameObject.Find("Can_Org"));
		Assert.Equal(2.0f, ball.transform.localScale.x);

		Host.Step();
		Assert.True(ball.GetComponent<SphereCollider>().radius < 2.0f);
		Assert.True(ball.transform.localScale.x < 2.0f);
		Host.Step(10);
		Assert.DoesNotContain(ball, Host.Scene);
	}

	[Fact]
	public void BallHittingCansMakesTheirEffectsAndCountsBalls()
	{
		GameObject ball = Throw();
		Host.Collide(ball, GameObject.Find("Can_Org"));
		Host.Collide(ball, GameObject.Find("Can_Death"));
		Assert.Equal(3, Global.ballCount);

		shoot.noMoreBall = true;
		Host.Collide(ball, GameObject.Find("Can_Bonus"));
		Assert.Equal(4, Global.ballCount);
		Assert.False(shoot.noMoreBall);

		Assert.Single(Named("Spark(Clone)"));
		Assert.Single(Named("DeathEffect(Clone)"));
		Assert.Single(Named("BonusEffect(Clone)"));
		Assert.Single(Named("BallEffect(Clone)"));
	}

	[Fact]
	public void BonusCanCapsBallsAtFiveOr99InHellAndDeathCanStopsAtZero()
	{
		GameObject ball = Throw();
		Global.ballCount = 5;
		Host.Collide(ball, GameObject.Find("Can_Bonus"));
		Assert.Equal(5, Global.ballCount);

		Global.bHellMode = true;
		Host.Collide(ball, GameObject.Find("Can_Bonus"));
		Assert.Equal(6, Global.ballCount);
		Global.ballCount = 99;
		Host.Collide(ball, GameObject.Find("Can_Bonus"));
		Assert.Equal(99, Global.ballCount);

		Global.ballCount = 0;
		Host.Collide(ball, GameObject.Find("Can_Death"));
		Assert.Equal(0, Global.ballCount);
	}

	[Fact]
	public void IceCanFreezesTheCansNearItAndIsGone()
	{
		GameObject ice = GameObject.Find("Can_Ice");
		Host.Collide(Throw(), ice);
		Host.Step();

		Can near = Named("Can_Org")[0].GetComponent<Can>();
		Can far = Named("Can_Org")[1].GetComponent<Can>();
		Assert.Same(near.texIce, near.renderer.material.GetTexture("_MainTex"));
		Assert.Null(far.renderer.material.GetTexture("_MainTex"));
		Assert.DoesNotContain(ice, Host.Scene);
	}

	[Fact]
	public void CanTracksMovingPlaysItsSoundAndBreaksItsJoint()
	{
		Can can = GameObject.Find("Can_Org").GetComponent<Can>();
		Host.Step();
		can.transform.Rotate(0.0f, 0.0f, 30.0f);
		Host.Step(9);
		Assert.True(can.isMoving);
		Host.Step(10);
		Assert.False(can.isMoving);

		Host.Collide(Throw(), can.gameObject);
		Assert.True(can.canSnd.isPlaying);
		Assert.Equal(0.0f, can.GetComponent<FixedJoint>().breakForce);

		GameObject.Find("Can_Death").SendMessage("Untie");
		Assert.Equal(0.0f, GameObject.Find("Can_Death").GetComponent<FixedJoint>().breakTorque);
	}
}
