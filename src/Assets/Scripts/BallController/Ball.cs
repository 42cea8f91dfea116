/*
 * Drives a thrown ball: it spins while flying, and it removes itself when it drops to judgementPos
 * or stalls. It reacts to cans by their names. The first hit on a TG_Can object ends the spin.
 * After that hit, balls with ballID 4 or more swell to double size with an extra collider of
 * radius 2, and both then shrink back over time. Hits on special cans call their Explode, while
 * death and bonus cans change Global.ballCount.
 */
using UnityEngine;

public class Ball : MonoBehaviour 
{
	public GameObject sparkPrefab;
	public GameObject bonusPrefab;
	public GameObject deathPrefab;
	public int ballID;
	public Transform judgementPos;
	public GameObject ballEffect;

	private bool bThrown = true;

	private Vector3 pos;
	private int axis;
	private Vector3 scale;
	private int count;
	private SphereCollider newCol;

	// Use this for initialization
	void Start () 
	{
		count = 0;
		pos = transform.position;

		scale = transform.localScale;

		// The three bits chosen here pick the spin axes in Update; 0 means world Y only.
		axis = Random.Range (0, 8);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(bThrown)
		{
			if (axis == 0 || ballID == 6)
			{
				transform.Rotate(0.0f, - Time.deltaTime * 720.0f * ((ballID == 6) ? 2 : 1), 0.0f, Space.World);
			}
			else
			{
				// Bit 4 spins X, bit 2 spins Y and bit 1 spins Z, each at 720 degrees per second;
				// axis 5 (binary 101) spins X and Z together.
				transform.Rotate( 
				                 (axis & 4) == 0 ? 0.0f : -Time.deltaTime * 720.0f,
				                 (axis & 2) == 0 ? 0.0f : -Time.deltaTime * 720.0f,
				                 (axis & 1) == 0 ? 0.0f : -Time.deltaTime * 720.0f,
				                 Space.World);
			}
		}
		else
		{
			float dt = Time.deltaTime;
			if (newCol != null)
			{
				if (newCol.radius > 0)
				{
					newCol.radius -= dt * 2;
				}
				
				// Shrinks one unit per second and stops before passing the original scale; a scale
				// doubled from 1 to 2 takes about one second to return.
				if (transform.localScale.x - dt > scale.x)
				{
					transform.localScale -= new Vector3(dt, dt, dt);
				}
			}
		}

		if (judgementPos.position.y >= transform.position.y)
		{
			DestroyImmediate(gameObject);
			return;
		}

		// 10프레임마다 현재 변위를 계산해서 속도가 0에 가까우면 공이 모서리에 걸렸다고 판정하여 없애줌
		count ++;
		if (count == 10)
		{
			Vector3 curr = transform.position;
			Vector3 d = pos - curr;

			// A squared distance of 0.01 means the ball moved under 0.1 units across ten frames.
			if (d.sqrMagnitude <= 0.01f)
			{
				Destroy(gameObject);
				return;
			}

			pos = curr;
			count = 0;
		}
	}

	void OnCollisionEnter(Collision coll)
	{
		if (bThrown && coll.gameObject.tag == "TG_Can") {
			if (ballEffect != null) {
				Object.Destroy (Instantiate(ballEffect, transform.position, Quaternion.identity), 1.0f);
			}

			bThrown = false;

			if (ballID >= 4)
			{
				newCol = gameObject.AddComponent<SphereCollider>();
				transform.localScale *= 2.0f;
				newCol.radius = 2.0f;
			}
		}
		
		// 만약 특수 깡통이라면 파괴될 수 있도록 센드메시지
		string name = coll.gameObject.name;
		if (name == "Can_Boom" || name == "Can_Ice" || 
		    name == "Can_Lighting" || name == "Can_Invisible")
		{
			coll.gameObject.SendMessage("Explode");
		}

		if (name == "Can_Death")
		{
			Instantiate(deathPrefab, transform.position, Quaternion.identity);
			if (Global.ballCount != 0)
				Global.ballCount --;
		}

		if (name == "Can_Org") {
			Instantiate (sparkPrefab, transform.position, Quaternion.identity);
		}

		if (name == "Can_Hell") {
			Instantiate (sparkPrefab, transform.position, Quaternion.identity);
		}

		if (name == "Can_Bonus")
		{
			Instantiate(bonusPrefab, transform.position, Quaternion.identity);
			if (Global.bHellMode)
			{
				if (Global.ballCount < 99)	// 공 99개 이내로 제한
					Global.ballCount ++;
			}
			else
			{
				if (Global.ballCount < 5)
					Global.ballCount ++;
			}

			GameObject.Find ("ShootBall").GetComponent<ShootBall> ().noMoreBall = false;
		}


	}
}
