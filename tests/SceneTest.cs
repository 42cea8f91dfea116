using System.Collections.Generic;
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

	protected static List<GameObject> Named(string name)
	{
		return Host.Scene.FindAll(g => g.name == name);
	}
}
