using UnityEngine;
using System;

/// <summary>
/// This class holds all data needed for the attack step within a melee combo.
/// </summary>
[Serializable]
public class MeleeAttackStep
{
    public string m_animationName;
    public string m_audioName;

    public float m_damage;
    public Transform m_hitDetectionObject;
    public float m_hitDetectionScale;

    public float m_range;
    public float m_areaOfEffect;
}
