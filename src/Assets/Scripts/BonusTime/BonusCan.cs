/*
 * Handles cans dropped in the bonus stage. Each hit or effect plays scoreSND, destroys the can
 * half a second later and adds points to BonusStage.localScore. Cans that fall to y -20 vanish at
 * once.
 */
using UnityEngine;

public class BonusCan : MonoBehaviour 
{
	public AudioSource canSnd;
	public Texture texIce;
	public Texture texLight;
	[HideInInspector]

	public GameObject sparkPrefab;	// 깡통이 닿았을때 터뜨려지도록 사용하기 위해서
	public AudioSource scoreSND;	// 점수올라가는 사운드
	public BonusStage script;		// 점수를 올려주기 위해서

	// Use this for initialization
	void Start () 
	{
		// Integer Random.Range excludes its upper bound, so each axis tilts 0 to 14 degrees.
		transform.Rotate(Random.Range(0, 15), Random.Range(0, 15), Random.Range(0, 15));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (transform.position.y <= -20.0f)
			DestroyImmediate(gameObject);
	}

	void DestroyThisCan() {
		scoreSND.Play();
		Destroy(this.gameObject, 0.5f);
		script.localScore += 2;
	}

	void Freeze() {
		// Only the basic can changes texture; every caller still scores.
		if (this.gameObject.name == "Can_Org(Clone)") {
			this.renderer.material.SetTexture("_MainTex", texIce);
		}
		DestroyThisCan();
	}

	void Boom() {
		DestroyThisCan();
	}

	void Lighting() {
		if (this.gameObject.name == "Can_Org(Clone)") {
			this.renderer.material.SetTexture("_MainTex", texLight);
		}
		DestroyThisCan();
	}

	void OnCollisionEnter(Collision col)
	{
		string name = col.gameObject.name;

		if (name == "BonusBall(Clone)")
		{
			canSnd.Play();

			// 특수깡통이면 터뜨려주고 아니면 없애고 이펙트 만들어주고
			if (this.gameObject.name == "Can_Boom(Clone)" ||
			    this.gameObject.name == "Can_Ice(Clone)"  ||
			    this.gameObject.name == "Can_Lighting(Clone)")
			{
				script.localScore += 2;
				gameObject.SendMessage("Explode");
			}
			if (this.gameObject.name == "Can_Org(Clone)")
			{	// 기본깡통이므로 이펙트도 없애고
				Instantiate(sparkPrefab, transform.position, Quaternion.identity);
			}

			scoreSND.Play();
			Destroy(this.gameObject, 0.5f);
			script.localScore += 2;
		}
	}
}
