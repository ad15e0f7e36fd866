// Stands in for NGUI: UISlider (its value, 0 to 1).
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}
