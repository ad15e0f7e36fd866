using UnityEngine;

// One stat of a character (its health or its energy): the amount it has and the most it can have.
[System.Serializable]
public class CharacterStat
{
	public ECharacterStatType m_type;
	public float m_amount;
	public float m_maxAmount;
}
