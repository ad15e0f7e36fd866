/*
 * Plays a sprite sheet laid out as a grid by moving the texture offset through every cell, row by
 * row from the top, and waiting 1/fps seconds on each cell. Play shows the renderer and starts the
 * coroutine with m_timerToDisable as its time budget. Each full pass subtracts the pass duration,
 * and the loop ends once the budget is below zero. With m_runOnce, the renderer is hidden when the
 * budget reaches zero or less.
 */
using UnityEngine;
using System.Collections;

public class AnimateSpriteSheet : MonoBehaviour {
	[SerializeField] private int m_columns;
	[SerializeField] private int m_rows;
	[SerializeField] private float m_framesPerSecond;
	[SerializeField] private bool m_runOnce;
	[SerializeField] private bool m_playOnAwake;
	[SerializeField] private float m_timerToDisable;

	private Material m_materialCopy;
	private float m_animationTimeLeft;

	private void Awake() {
		// renderer.material gives this renderer its own material instance, so offsets set here do
		// not affect other objects.
		m_materialCopy = renderer.material;
	}

	public void Play() {
		renderer.enabled = true;
		m_animationTimeLeft = m_timerToDisable;
		StartCoroutine( PlayUntilOver() );
	}

	public void Stop() {
		StopAllCoroutines();
		renderer.enabled = false;
	}

	IEnumerator PlayUntilOver() {
		float frameRateSpeed = 1.0f / m_framesPerSecond;
		float frameRateSpeedColumns = 1.0f /  (float)m_columns;
		float frameRateSpeedRows = 1.0f / (float)m_rows;

		while( m_animationTimeLeft >= 0 ) {
			for( int x = 0; x < m_rows; ++x ) {
				for( int y = 0; y < m_columns; ++y ) {
					Vector2 offset = Vector2.zero;
					offset.x = y;
					// Row 0 maps to the top of the texture: with 4 rows, x = 0 gives an offset y
					// of 3 × 0.25 = 0.75.
					offset.y = ( m_rows - 1) - x;
					m_materialCopy.SetTextureOffset( "_MainTex", new Vector2( frameRateSpeedColumns * offset.x, frameRateSpeedRows * offset.y ) );
					yield return new WaitForSeconds( frameRateSpeed );
				}
			}
			// A 4×4 sheet at 16 fps takes 1 second per pass. A 2-second budget goes 2, 1, 0, -1,
			// so three passes run before the loop ends.
			m_animationTimeLeft -= frameRateSpeed * m_rows * m_columns;
			if( m_runOnce && m_animationTimeLeft <= 0 ) {
				renderer.enabled = false;
			}
		}
	}
}
