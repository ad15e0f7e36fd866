/*
 * Serializable plain class describing one cinematic step as a holder Transform with a transition
 * time and a wait time; CameraController and CameraTrigger take arrays of it.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Collider))]
public class CinematicStep
{
	public Transform m_holder;

	public float m_transitionTime;

	public float m_waitTime;
}
