using UnityEngine;

public class menuButton : MonoBehaviour 
{
	public Texture upTex;
	public Texture downTex;

	[HideInInspector]
	public AudioSource btnSnd;

	// Use this for initialization
	void Start () 
	{
		this.renderer.material.SetTexture("_MainTex", upTex);
	}

	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// btnSnd must be set by the subclass before the first press.
	/// </summary>
	public void MouseDown()
	{
		btnSnd.Play();
		this.renderer.material.SetTexture("_MainTex", downTex);
	}

	public void MouseUp()
	{
		this.renderer.material.SetTexture("_MainTex", upTex);
	}
}
