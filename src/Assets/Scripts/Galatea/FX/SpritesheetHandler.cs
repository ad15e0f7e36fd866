/*
 * Switches between the SpritesheetAnimation children of this object, including any that were
 * inactive at Awake. Before the requested animation is reset, activated and played, every listed
 * animation is reset and deactivated, so only the requested one is left running.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpritesheetHandler : MonoBehaviour {
	List<SpritesheetAnimation> m_animations;

	// the animations it switches between: the SpritesheetAnimations under it
	void Awake()
	{
		m_animations = new List<SpritesheetAnimation>( GetComponentsInChildren<SpritesheetAnimation>( true ) );
	}

	public void ChangeSpriteAnimation (SpritesheetAnimation ToThis) {
		StopAllAnimations();
		ToThis.SetAsCurrentAnimation();
	}

	private void StopAllAnimations()
	{
		for (int i = 0; i < m_animations.Count; i++) {
			m_animations[i].ResetAnimation();
			m_animations[i].gameObject.SetActive(false);
		}
	}
}
