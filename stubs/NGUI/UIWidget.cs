// Stands in for NGUI (Tasharen's UI package): UIWidget, the base of sprites and labels (colour and alpha).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}
