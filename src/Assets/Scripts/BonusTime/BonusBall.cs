using UnityEngine;

public class BonusBall : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Falling below y -20 removes the ball. Touching any can also removes it.
		if (-20.0f >= transform.position.y)
		{
			DestroyImmediate(gameObject);
			return;
		}
	}

	void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "TG_Can")
		{
			Destroy(gameObject);
		}
	}
}
