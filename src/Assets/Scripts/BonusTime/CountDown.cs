/*
 * Ticks count down each second and shows it while positive, then Start! at zero. At minus one it
 * starts BonusStage and removes itself, so count 3 starts play after about four seconds.
 */
using UnityEngine;

public class CountDown : MonoBehaviour 
{
	public int count;

	public BonusStage script;

	private float delta;

	// Use this for initialization
	void Start () 
	{
		GameObject.Find("ReadyGo_SD").audio.Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
		delta += Time.deltaTime;
		if (delta >= 1.0f)
		{
			delta -= 1.0f;
			count --;
		}

		if (count == -1)
		{
			script.bStarted = true;
			DestroyImmediate(gameObject);
		}
		else if (count > 0)
		{
			GetComponent<TextMesh>().text = string.Format("{0}", count);
		}
		else
		{
			GetComponent<TextMesh>().text = "Start!";
		}

	}
}
