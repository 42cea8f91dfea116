using UnityEngine;

// 깡통 제어용 스크립트
public class Can : MonoBehaviour 
{
	public bool isMoving;

	public AudioSource canSnd;

	public Texture texIce;
	public Texture texLight;
	public Texture texInvisible;

	private Quaternion rot;
	
	private int count;

	// Use this for initialization
	void Start () 
	{
		count = 0;
		rot = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 10프레임당 한번씩 판정하여 특수 깡통 무력화에 상관없도록
		count ++;
		// Rotation is sampled every 10 frames. Less than 1 degree of change since the last sample
		// counts as not moving.
		if (count == 10)
		{
			Quaternion curr = transform.rotation;
			float d = Quaternion.Angle(rot, curr);
			
			if (d < 1.0f)
				isMoving = false;
			else
				isMoving = true;
			
			rot = curr;
			count = 0;
		}
	}

	void OnCollisionEnter(Collision collisionInfo)
	{
		// Only clones of Ball01 play the hit sound.
		if(collisionInfo.gameObject.name == "Ball01(Clone)")
		{
			canSnd.Play();
		}

		// 만약 모서리에 걸린것이라면 자신을 들고있는 조인트를 부셔줌
		FixedJoint joint = gameObject.GetComponent<FixedJoint>();
		if (joint != null)
		{
			// Zero break force and torque let the holding joint give way under any force, so a can
			// caught on an edge falls.
			joint.breakForce = 0.0f;
			joint.breakTorque = 0.0f;
		}
	}

	/// <summary>
	/// Private, so it is reached only through Unity messaging by name.
	/// </summary>
	void Untie ()
	{
		// 만약 모서리에 걸린것이라면 자신을 들고있는 조인트를 부셔줌
		FixedJoint joint = gameObject.GetComponent<FixedJoint>();
		if (joint != null)
		{
			joint.breakForce = 0.0f;
			joint.breakTorque = 0.0f;
		}
	}

	/// <summary>
	/// Freeze, Lighting and Invisible retexture only Can_Org and Can_Hell. Other cans ignore these
	/// messages.
	/// </summary>
	void Freeze() {
		if (this.gameObject.name == "Can_Org" || this.gameObject.name == "Can_Hell") {
			this.renderer.material.SetTexture("_MainTex", texIce);
		}
	}

	void Lighting() {
		if (this.gameObject.name == "Can_Org" || this.gameObject.name == "Can_Hell") {
			this.renderer.material.SetTexture("_MainTex", texLight);
		}
	}

	void Invisible() {
		if (this.gameObject.name == "Can_Org" || this.gameObject.name == "Can_Hell") {
			this.renderer.material.SetTexture("_MainTex", texInvisible);
		}
	}
}
