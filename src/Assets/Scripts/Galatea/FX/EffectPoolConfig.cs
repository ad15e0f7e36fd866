using UnityEngine;
using System.Collections.Generic;

public enum EFXType
{
	PARTICLE,
	SPRITESHEET
}

// One pool of effects: PoolSize copies of Prefab, a particle system or sprite sheets.
[System.Serializable]
public class EffectPool
{
	public string PoolName;
	public EFXType Type;
	public GameObject Prefab;
	public int PoolSize;
}

// The effect pools FXManager fills.
public class EffectPoolConfig : MonoSingleton<EffectPoolConfig>
{
	public List<EffectPool> m_effectPools = new List<EffectPool>();
}
