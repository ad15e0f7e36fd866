/*
 * Extends CharacterStats with serialized arrays of stat constraints and of per-player-type sign
 * objects, and overrides Awake and Restore. Its three-argument UpdateAmount is a new overload next
 * to the inherited two-argument one, not an override; a Hashtable and a list of used sign objects
 * act as helpers.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterStatsConstrained : CharacterStats
{
	[System.Serializable]
	public class CharacterSigns
	{
		public EPlayerType m_playerType;
		public GameObject	m_playerSignalObj;
	}

	[SerializeField]
	private CharacterStatConstraint[]					m_statConstraints;
	[SerializeField]
	private CharacterSigns[]							m_characterSigns;
	
	// helpers
	private System.Collections.Hashtable				m_type2StatConstraint;
    private List<GameObject>                            m_characterSignsUsed;

	protected override void Awake ()
	{
	}

	private void UpdateCharacterSignsVisibility (bool bShow)
	{
	}

    public void UpdateAmount (ECharacterStatType statType, float increment, GameObject attackerObj)
    {
    }

	public override void Restore()
	{
	}
}
