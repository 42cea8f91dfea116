using UnityEngine;

// 버튼 사운드를 갖고있는 기본 버튼
public class Button : MonoBehaviour {

	public AudioSource aud;
}
