/*
 * Tracks which of seven balls are owned: ball 0 always, and ball i when buyableItems[i-1] is
 * nonzero. Owned items have their renderer hidden. selectBall moves the selected marker and
 * Global.currentBallType only to an owned ball.
 */
using UnityEngine;

public class ChangeBall : MonoBehaviour 
{
	public Transform[] items;
	public Transform selected;

	private bool[] alreadyBuy;

	// Use this for initialization
	void Start () 
	{
		alreadyBuy = new bool[7];
		alreadyBuy[0] = true;	// 기본공은 항상 가능

		for (int i=1; i<7; i++) {
			alreadyBuy[i] = Global.buyableItems[i-1] != 0;
		}

		for (int i=0; i<7; i++) {
			if (alreadyBuy[i]) {
				items[i].renderer.enabled = false;
			}
		}

		// 위치를 초기화해주는 부분
		selected.position = items[Global.currentBallType].position;
	}

	void Update () 
	{
	}

	// 선택가능할때만 가능하게하는 부분
	public void selectBall(int i) 
	{
		if (alreadyBuy [i]) {
			Global.currentBallType = i;
			selected.position = items[i].position;
		}
		
	}
}
