/*
 * Third-person camera stage with serialized distance, yaw, pitch and follow speed. It keeps
 * separate target, initial and default copies of those values plus interpolation timing.
 * ModifyParameters, RecoverCamera and RecoverInitialParameters each take a time argument, and the
 * static Teleport works on a frame count shared by every instance.
 */
using UnityEngine;

public class SimpleThirdPersonCamera : ICameraBehaviorStage
{
	[SerializeField]
	private float m_distance;

	[SerializeField]
	private float m_yaw;

	[SerializeField]
	private float m_pitch;

	[SerializeField]
	private float m_followSpeed;

	private float m_targetDistance;

	private float m_targetYaw;

	private float m_targetPitch;

	private float m_targetFollowSpeed;

	private float m_targetElapsedTime;

	private float m_interpolationTime;

	private float m_initialDistance;

	private float m_initialYaw;

	private float m_initialPitch;

	private float m_initialFollowSpeed;

	private float m_defaultDistance;

	private float m_defaultYaw;

	private float m_defaultPitch;

	private bool m_initializedValues;

	/// <summary>
	/// Static, so the count is shared by all instances and the static Teleport can reach it without
	/// an instance.
	/// </summary>
	private static int m_teleportFrames = 0;

	public float MultiplayerDistance { set; get; }

	private void DebugDrawStuff()
	{
	}

	private void Awake()
	{
	}

	private void OnDrawGizmosSelected()
	{
	}

	public static void Teleport()
	{
	}

	public override void ApplyStage(ref Vector3 cameraPos, ref Quaternion cameraRot)
	{
	}

	private void ApplyModifiedChanges()
	{
	}

	public void ModifyParameters(float yaw, float pitch, float distance, float speed, Vector3 offset, float time)
	{
	}

	public void RecoverCamera(float time)
	{
	}

	public void RecoverInitialParameters(float time)
	{
	}
}
