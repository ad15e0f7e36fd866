using UnityEngine;

// Player members that the HUD, the weapons and the boss call.
public partial class Player
{
	// set while a melee attack is playing (a ranged weapon waits for it to end before equipping)
	[HideInInspector]
	public bool m_isAttackingMelee;

	// whether this player is controlled on this machine
	[HideInInspector]
	public bool IsMine = true;

	// the clip of the ranged weapon equipped
	public Galatea.Mechanics.ClipContainer m_clipContainer
	{
		get { return new Galatea.Mechanics.ClipContainer( m_rangedWeaponEquipped ); }
	}

	// No ranged weapon equipped: no clip to count.
	public bool HasInfiniteAmmo()
	{
		return m_rangedWeaponEquipped == null;
	}

	public bool hasHadCollision()
	{
		return m_wasHit;
	}

	// Blocks the player's input for the given time.
	public void Stun( float time )
	{
		m_isInputBlocked = true;
		CancelInvoke( "EndStun" );
		Invoke( "EndStun", time );
	}

	private void EndStun()
	{
		m_isInputBlocked = false;
	}
}
