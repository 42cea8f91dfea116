using UnityEngine;

// 장면이 바뀔때 화면을 어둡게 만들어주는 스크립트 (Main_Cam 에 붙어있음)
public class SceneTransition : MonoBehaviour 
{
	public float duration = 1.0f;		// 어두워지는 시간

	private bool bFading;
	private float alpha;

	// Update is called once per frame
	void Update () 
	{
		if (bFading)
		{
			alpha += Time.deltaTime / duration;
			if (alpha >= 1.0f)
			{
				alpha = 1.0f;
				bFading = false;
			}

			renderer.material.color = new Color(0.0f, 0.0f, 0.0f, alpha);
		}
	}

	public void fadeOut()
	{
		alpha = 0.0f;
		bFading = true;
		renderer.material.color = new Color(0.0f, 0.0f, 0.0f, alpha);
	}
}
