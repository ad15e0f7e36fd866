// Stands in for NGUI: UICamera (the object under the pointer, and a click on it).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;

	// Host side: a click on that object as NGUI delivers it: it becomes the hovered object and gets
	// "OnClick" (an inactive object, or a button shown disabled, cannot be clicked).
	public static void Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy)
			return;
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && button.animationState == UIButton.State.Disabled)
			return;
		hoveredObject = go;
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}
