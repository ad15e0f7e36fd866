/*
 * Restorable trigger volume whose serialized ECameraTriggerType selects one of four camera
 * actions. The fields cover all of them: a target, yaw, pitch, distance and speed, a transition
 * time, a CinematicStep list, a go-back time and a static holder. It responds to OnTriggerEnter
 * and OnTriggerExit.
 */
using UnityEngine;

public class CameraTrigger : Restorable
{
	/// <summary>
	/// The values are fixed explicitly because Unity saves enum fields as integers, so renumbering
	/// would change what existing assets select.
	/// </summary>
	public enum ECameraTriggerType
	{
		eCopyFromHolder = 0,
		eChangeCameraParams = 1,
		eCinematic = 2,
		eStatic = 3
	}

	[SerializeField]
	private ECameraTriggerType m_triggerType;

	[SerializeField]
	private Transform m_cameraTarget;

	[SerializeField]
	private float m_newYaw;

	[SerializeField]
	private float m_newPitch;

	[SerializeField]
	private float m_newDistance;

	[SerializeField]
	private float m_newSpeed;

	[SerializeField]
	private float m_transitionTime;

	[SerializeField]
	private bool m_appliesPreviousCamera;

	[SerializeField]
	private CinematicStep[] m_stepList;

	[SerializeField]
	private float m_goBackTime;

	[SerializeField]
	private Transform m_staticCamHolder;

	[SerializeField]
	private bool m_resetAfterPlayerRespawn;

	/// <summary>
	/// Two extra yaw, pitch and distance sets sit beside the default m_newYaw, m_newPitch and
	/// m_newDistance.
	/// </summary>
	[SerializeField]
	private float m_newYaw3DS;

	[SerializeField]
	private float m_newPitch3DS;

	[SerializeField]
	private float m_newDistance3DS;

	[SerializeField]
	private float m_newYawVita;

	[SerializeField]
	private float m_newPitchVita;

	[SerializeField]
	private float m_newDistanceVita;

	private bool m_hasPlayed;

	private Collider m_lastKnownObject = null;

	private void Awake()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
	}

	private void OnTriggerExit(Collider other)
	{
	}

	private void OnDisable()
	{
	}

	private void OnDrawGizmos()
	{
	}

	public void ApplyParametersChange()
	{
	}

	public override void Restore()
	{
	}
}
