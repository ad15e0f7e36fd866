using UnityEngine;

// What Play starts: while m_isAnimating, the current cell shows for its FrameTotalTime, then the next one;
// after the last cell a looping animation starts again from the first, another one stops there.
public partial class SpritesheetAnimation
{
	void Update()
	{
		if( m_isAnimating == false )
		{
			return;
		}
		SetTextureFromFrame( m_currentFrame );
		m_currentFrameData.ElapsedTime += Time.deltaTime;
		if( m_currentFrameData.ElapsedTime < m_currentFrameData.FrameTotalTime )
		{
			return;
		}
		if( m_currentFrame + 1 < m_animationFrames.Count )
		{
			m_currentFrame++;
		}
		else if( m_doesLoop )
		{
			m_currentFrame = 0;
		}
		else
		{
			m_isAnimating = false;
			return;
		}
		m_animationFrames[ m_currentFrame ].ElapsedTime = 0;
		SetTextureFromFrame( m_currentFrame );
	}
}
