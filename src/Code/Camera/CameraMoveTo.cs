/*
 * Camera stage that holds a target Transform, movement timing fields and two GUITexture letterbox
 * bars with on-screen and off-screen positions. Callers use GoToTarget, StartMovement and
 * StopMovement, the latter two taking an optional cinematic flag, and the stage has Movement and
 * ShowHideLetterbox coroutines.
 */
using System.Collections;
using UnityEngine;

public class CameraMoveTo : ICameraBehaviorStage
{
	private const float c_letterboxTime = 3f;

	private const float c_topOutScreenPos = 1f;

	private const float c_bottomOutScreenPos = -0.2f;

	[SerializeField]
	private GUITexture m_topLetterbox;

	[SerializeField]
	private GUITexture m_bottomLetterbox;

	private Transform m_target;

	private float m_time = 0f;

	private float m_startTime = 0f;

	private bool m_apply = false;

	private float m_topInScreenPos;

	private float m_bottomInScreenPos;

	private float m_letterboxMoveTimer;

	private bool m_showingLetterbox;

	public override void ApplyStage(ref Vector3 cameraPos, ref Quaternion cameraRot)
	{
	}

	public void GoToTarget(Transform target, float time)
	{
	}

	/// <summary>
	/// isCinematic defaults to false, so callers pass true only for cinematic moves.
	/// </summary>
	public void StartMovement(bool isCinematic = false)
	{
	}

	public void StopMovement(bool isCinematic = false)
	{
	}

	private void Awake()
	{
	}

	private IEnumerator Movement()
	{
		return null;
	}

	private IEnumerator ShowHideLetterbox()
	{
		return null;
	}
}
