/*
 * Serializable settings for one boss state: its type, animation clip and duration, damage and
 * knockback, ranged weapon type with in and out clips, and attack colliders. BossConfig.StatesList
 * holds an array of these.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BossStateInfo
{
    public EBossState Type;

    public AnimationClip StateAnimation;

    public float StateTime;

    public float Damage;

    public float KnockbackSpeed;

    public EWeaponRangedType WeaponType;

    public AnimationClip WeaponInAnimation;

    public AnimationClip WeaponOutAnimation;

    public ArrayList AttackColliders;
}
