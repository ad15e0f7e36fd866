/*
 * Base for the giant bot's state components: SetOwner stores the owner that subclasses reach
 * through m_owner, InitState resets a state, and HandleState advances it.
 */
using UnityEngine;

public class GPBBaseState : MonoBehaviour {

	protected GiantPlanktonBotBehaviour m_owner;

	public void SetOwner(GiantPlanktonBotBehaviour owner)
	{
		m_owner = owner;
	}

	public virtual void InitState()
	{
	}

	public virtual void HandleState()
	{
	}
}
