using UnityEngine;

// 특수 깡통용 스크립트 : 터지면 주변 깡통에 효과를 보내고 자신은 없어짐
public class SpecialCan : MonoBehaviour 
{
	public float radius = 3.0f;		// 효과가 미치는 거리

	void Explode()
	{
		string msg;
		switch (gameObject.name.Replace("(Clone)", ""))
		{
		case "Can_Ice":			msg = "Freeze";		break;
		case "Can_Lighting":	msg = "Lighting";	break;
		case "Can_Invisible":	msg = "Invisible";	break;
		default:				msg = "Untie";		break;	// Can_Boom
		}

		foreach (GameObject can in GameObject.FindGameObjectsWithTag("TG_Can"))
		{
			if (can == gameObject || (can.transform.position - transform.position).sqrMagnitude > radius * radius)
				continue;

			// 보너스 스테이지의 깡통은 Untie 대신 Boom 으로 점수를 올림
			can.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
			if (msg == "Untie")
				can.SendMessage("Boom", SendMessageOptions.DontRequireReceiver);
		}

		Destroy(gameObject);
	}
}
