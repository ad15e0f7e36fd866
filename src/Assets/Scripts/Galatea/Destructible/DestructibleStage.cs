/*
 * Serializable data for one destructible stage: the time and health at which it is reached, the
 * object it shows, and its effect configuration.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DestructibleStage
{
	public string m_name;
	public float m_timeToReachStage;
	public float m_healthToReachStage;
	public GameObject m_stageObject;

	public EffectConfiguration m_stageEffect;
}
