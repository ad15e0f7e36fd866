/*
 * Camera stage with serialized position and rotation shake intensities, temporary per-call
 * intensities, timers, and a static instance reference shared by the class.
 */
using UnityEngine;

public class CameraShake : ICameraBehaviorStage
{
	[SerializeField]
	private float m_shakeIntensity;

	[SerializeField]
	private float m_shakeRotationIntensity;

	private static CameraShake s_instance = null;

	private float m_timer;

	private float m_applyTime;

	private float m_tempIntensity;

	private float m_tempRotIntensity;

	private void Awake()
	{
	}

	public override void ApplyStage(ref Vector3 cameraPos, ref Quaternion cameraRot)
	{
	}

	/// <summary>
	/// Callers that omit the intensity arguments pass -1f for them.
	/// </summary>
	public void ApplyCameraShake(float time, float intensity = -1f, float rotIntensity = -1f)
	{
	}

	public void CancelCameraShake()
	{
	}
}
