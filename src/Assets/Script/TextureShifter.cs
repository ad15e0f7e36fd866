/*
 * Scrolls the texture offset as speed times time since level load, so an x speed of 0.5 gives an
 * offset of 1 after 2 seconds.
 */
using UnityEngine;

public class TextureShifter : MonoBehaviour 
{
	[SerializeField] private float m_xSpeed;
	[SerializeField] private float m_ySpeed;

	void Update()
	{
		this.renderer.material.mainTextureOffset = new Vector2(Time.timeSinceLevelLoad * m_xSpeed, Time.timeSinceLevelLoad * m_ySpeed);
	}
}
