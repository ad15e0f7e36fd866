/*
 * Shows frames of a sprite sheet by moving the texture offset of a material instance that this
 * component owns, and gives reset, play and stop controls to SpritesheetHandler. Awake takes the
 * renderer's own material instance and assigns the sheet texture to it; OnDestroy destroys that
 * instance. SetTextureFromFrame copies one frame's coordinates into the offset and records that
 * frame as current. Play and Stop set m_isAnimating and stop running coroutines, and Stop also
 * hides the renderer.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class SpritesheetAnimation : MonoBehaviour {

	[Serializable]
	private class AnimationCell {
		public float FrameTotalTime;
		[SerializeField]
		public float XCoord;
		[SerializeField]
		public float YCoord;
		[HideInInspector]
		public float ElapsedTime;
	}

	[SerializeField] private List<AnimationCell> m_animationFrames;
	[SerializeField] private int m_eastRows;
	[SerializeField] private int m_southColumns;
	[SerializeField] private float m_totalAnimationTime;
	[SerializeField] private Renderer m_renderer;

	private int m_currentFrame;
	private int m_maxFrameCount;
	public bool m_animatesOnAwake = false;

	private Material m_uniqueMaterial;
	private AnimationCell m_currentFrameData;
	public bool m_isAnimating;
	[SerializeField] private bool m_doesLoop;

	[SerializeField] private Texture m_texture;

	void Awake () 
	{
		if(m_renderer == null)
		{
			m_renderer = gameObject.GetComponent<Renderer>();
		}

		// Reading renderer.material gives this renderer its own material instance, so offset
		// changes do not reach other objects that share the material. That instance is why
		// OnDestroy destroys it.
		m_uniqueMaterial = m_renderer.material;
		m_uniqueMaterial.mainTexture = m_texture;

		ResetAnimation();
	}
	
	public void SetAsCurrentAnimation() 
	{
		ResetAnimation();
		gameObject.SetActive( true );
		Play();
	}

	void OnEnable() 
	{
		// Objects set to animate on awake keep their state when re-enabled; all others go back to
		// frame 0.
		if(m_animatesOnAwake == false)
		{
			ResetAnimation();
		}
	}

	void OnDestroy()
	{
		if(m_uniqueMaterial != null)
		{
			Material.Destroy(m_uniqueMaterial);
		}
	}
	
	void Start () 
	{
	}

	private void SetTextureFromFrame(int frame)
	{
		float xPos = m_animationFrames[frame].XCoord;
		float yPos = m_animationFrames[frame].YCoord;

		m_uniqueMaterial.mainTextureOffset = new Vector2(xPos, yPos);
		m_currentFrameData = m_animationFrames[frame];
	}

	public void ResetAnimation()
	{
		m_isAnimating = false;
		StopAllCoroutines();
		m_currentFrame=0;
		m_animationFrames[m_currentFrame].ElapsedTime = 0;
	}

	public void Play()
	{
		// A second Play while already animating does nothing.
		if(m_isAnimating == false)
		{
			m_isAnimating = true;
			StopAllCoroutines();
		}
	}

	public void Stop()
	{	
		m_isAnimating = false;
		StopAllCoroutines();
		m_renderer.renderer.enabled = false;
	}
}
