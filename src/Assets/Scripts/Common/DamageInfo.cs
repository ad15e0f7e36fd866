/*
 * Holds a damage amount and a ratio in two private floats, alongside a constructor that takes both
 * and two write-only properties.
 */
using UnityEngine;

public class DamageInfo : object
{
	public DamageInfo (float newDamage, float newRatio)
	{
	
	}
	
	public float 		DamageInflicted
	{
		set { }
	}
	
	public float		DamageRatio
	{
		set { }
	}
	
	private float					m_damageInflicted;
	private float					m_damageRatio;
}
