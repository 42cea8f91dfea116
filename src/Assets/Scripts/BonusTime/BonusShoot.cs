using UnityEngine;

public class BonusShoot : MonoBehaviour 
{
	public bool bShot = true;

	public GameObject ballPrefab;
	public float initialVelocity;

	public Camera cam;
	public Camera subCam;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!bShot)
			return;

		if(Input.GetButtonDown("Fire1"))
		{
			//Shoot a ball
			GameObject clone = (GameObject)Instantiate(ballPrefab, cam.transform.position, transform.rotation);
			Vector3 mousePos = Input.mousePosition;
			// The point 10 units ahead under the cursor gives the direction. Normalizing makes the
			// speed always initialVelocity.
			mousePos.z = 10.0f; //The distance between the camera and object
			
			Vector3 dir = cam.ScreenToWorldPoint(mousePos);
			dir = (dir - cam.transform.position).normalized;

			clone.rigidbody.velocity = dir * initialVelocity; //앞으로 날라가게..
		}
	}
}
