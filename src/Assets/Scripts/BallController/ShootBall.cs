using UnityEngine;

// 메인 스테이지에서 공을 던지는 스크립트
public class ShootBall : MonoBehaviour 
{
	public GameObject[] ballPrefab;		// 공의 종류 (Global.currentBallType)
	public float initialVelocity;
	public Transform judgementPos;		// 프리팹은 씬의 오브젝트를 가질 수 없으므로 여기서 넘겨줌

	public Camera cam;

	[HideInInspector]
	public bool noMoreBall;

	// Update is called once per frame
	void Update () 
	{
		// 공을 다 쓰면 더이상 던질 수 없음
		if (Global.ballCount <= 0)
			noMoreBall = true;

		if (noMoreBall || Global.bPaused || Global.inBallSelect || Global.transit)
			return;

		if(Input.GetButtonDown("Fire1"))
		{
			//Shoot a ball
			GameObject clone = (GameObject)Instantiate(ballPrefab[Global.currentBallType], cam.transform.position, transform.rotation);
			Vector3 mousePos = Input.mousePosition;
			mousePos.z = 10.0f; //The distance between the camera and object

			Vector3 dir = cam.ScreenToWorldPoint(mousePos);
			dir = (dir - cam.transform.position).normalized;

			clone.rigidbody.velocity = dir * initialVelocity; //앞으로 날라가게..
			clone.GetComponent<Ball>().judgementPos = judgementPos;

			Global.ballCount --;
		}
	}
}
