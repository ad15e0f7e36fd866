/*
 * Singleton camera controller holding a serialized list of ICameraBehaviorStage components. Each
 * stage's ApplyStage takes the camera position and rotation by ref, so it can change them in
 * place. The controller keeps references to a CameraMoveTo and a SimpleThirdPersonCamera stage, a
 * list of CameraTrigger objects with add, remove and apply-last methods, and cinematic state for
 * playing CinematicStep sequences through coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraController : MonoSingleton<CameraController>
{
	/// <summary>
	/// Bundles a step list with its return time so both travel together into the private
	/// PlayCinematic coroutine overload.
	/// </summary>
	private class CinematicStepsPlayConfiguration
	{
		public CinematicStep[] stepList;

		public float cinematicReturnTime;

		public CinematicStepsPlayConfiguration(CinematicStep[] list, float returnTime)
		{
		}
	}

	private const float c_cameraLowerBorder = 0.05f;

	private const float c_cameraUpperBorder = 0.95f;

	private const float c_cameraMidLowerBorder = 0.2f;

	private const float c_cameraMidUpperBorder = 0.8f;

	[SerializeField]
	private ICameraBehaviorStage[] m_cameraStagesList;

	[SerializeField]
	private float m_maxCameraDistance;

	[SerializeField]
	private float m_maxPlayersInfluenceDistance;

	private Transform m_cameraTransform;

	private CameraMoveTo m_moveStage;

	private SimpleThirdPersonCamera m_defaultStage;

	private List<CameraTrigger> m_triggersList;

	private GameObject m_multiplayertarget = null;

	private float m_currentCameraDistance;

	private float m_sqrInfluenceDistance;

	private bool m_isCinematicsRunning;

	private float m_cinematicReturnTime;

	private Transform m_target;

	private bool m_maxDistanceReached;

	protected override void OnAwake()
	{
	}

	private void Start()
	{
	}

	private void LateUpdate()
	{
	}

	private void ApplyCameraStages()
	{
	}

	public void RegisterTarget(GameObject target)
	{
	}

	/// <summary>
	/// Overload resolution keeps the two PlayCinematic methods apart: a CinematicStep[] plus a
	/// float selects this public one.
	/// </summary>
	public void PlayCinematic(CinematicStep[] list, float returnTime)
	{
	}

	private IEnumerator WaitCinematicTransition(CinematicStep[] list)
	{
		return null;
	}

	private IEnumerator PlayCinematic(CinematicStepsPlayConfiguration stepsConfig)
	{
		return null;
	}

	/// <summary>
	/// Takes the same parameter list as SimpleThirdPersonCamera.ModifyParameters.
	/// </summary>
	public void ModifyDefaultCamera(float yaw, float pitch, float distance, float speed, Vector3 offset, float time)
	{
	}

	public void AddTriggerToList(CameraTrigger caller)
	{
	}

	public void RemoveTriggerFromList(CameraTrigger caller)
	{
	}

	public void ApplyLastTrigger()
	{
	}

	public void RecoverDefaultCamera(float time)
	{
	}

	public void StartStaticCamera(Transform holder, float transitionTime)
	{
	}

	public void StopStaticCamera(float goBackTime)
	{
	}
}
