/*
 * The base type for character states: it records the CharState it represents and a stream number,
 * and its virtual InitState and HandleState take the GamePlayer.
 */
using UnityEngine;

public class BaseCharacterState : MonoBehaviour
{
	public CharState m_stateRepresenting;
	public int m_stateStream;

	public virtual void InitState (GamePlayer Controller)
	{
    }
	
	public virtual void HandleState (GamePlayer Controller)
	{
    }
}
