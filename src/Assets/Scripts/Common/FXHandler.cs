/*
 * Gathers the particle systems and sprite-sheet animations that serve as effects for defeat,
 * normal and superhero hits, pickups and melee, plus per-stat effects for a stat at its maximum
 * and a stat in use. Each Activate method takes a bool to switch an effect on or off.
 */
using UnityEngine;
using System.Collections;

public class FXHandler : MonoBehaviour
{	
	[System.Serializable]
    public class CharacterStatFXs
    {
        public ECharacterStatType m_statType;
        public ParticleSystem m_onAtStatMaxFX;
        public ParticleSystem m_onUseStatFX;
    }
	
	public ParticleSystem				m_defeatFX;
	public ParticleSystem				m_onHitNormalFX;
    public ParticleSystem               m_onHitSuperHeroFX;
	public ParticleSystem               m_onPickUpSomethingFX;
	public AnimateSpriteSheet[]			m_onMeleeSpritesFX;
	public CharacterStatFXs[]			m_characterStatFxs;
	
	/// <summary>
	/// A non-generic Hashtable stores keys and values as object, so any lookup result must be cast.
	/// </summary>
	private Hashtable					m_type2StatFX;


    public void ActivateDefeatFX (bool bValue)
	{
	}

    public void ActivateOnHitFX(bool bValue, EPlayerMode currentPlayerMode)
    {
    }
	
	public void ActivateStatAtMaxFX (ECharacterStatType statType, bool bValue, bool clearParticles = false)
	{
	}
	
	public void ActivateUseStatFX (ECharacterStatType statType, bool bValue, bool clearParticles = false)
	{
	}
	
	public void ActivateOnPickUpSomethingFX (bool bValue)
	{
	}
	
}
