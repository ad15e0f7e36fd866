// Stands in for NGUI: UIButtonMessage (on a click, sends functionName to target, itself when none is set,
// passing the clicked button's game object).
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	// Called on a click (UICamera.Click sends "OnClick" to the clicked object).
	public void OnClick()
	{
		if (!enabled || string.IsNullOrEmpty(functionName))
			return;
		GameObject receiver = target != null ? target : gameObject;
		receiver.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
