using UnityEngine;
using System.Collections.Generic;

// The Giant Plankton Bot boss. Its states are GPBBaseState components on the same object: each frame
// the current one runs its HandleState, and the states hand the boss over with ChangeStateTo.
public class GiantPlanktonBotBehaviour : MonoBehaviour
{
	// where the shooting states spawn the bullets (right shooting uses 1 to 3, left shooting 0 and 1)
	public Transform[] ShotPosition;
	// where the spawn state puts the summoned team members
	public Transform[] SummonPositions;
	// centre of the stomp and of the spawn state's damage zone
	public Transform DamageSource;
	public AITeam m_MySpawnTeam;
	public ObjectPool EnemiesPool;

	[SerializeField] private float m_laneHalfWidth = 3.0f;
	[SerializeField] private float m_stompRadius = 5.0f;
	[SerializeField] private float m_stompStunTime = 2.0f;

	[HideInInspector] public List<AIBehavior> m_activeMembers = new List<AIBehavior>();
	[HideInInspector] public Transform m_transform;
	// the player found in the boss's lane by OnePlayerInMyLane
	[HideInInspector] public Player m_player;
	[HideInInspector] public GPBBaseState m_currentState;

	private List<Player> m_playersHit = new List<Player>();
	private int m_numberOfObjectsSpawned;

	void Awake()
	{
		m_transform = transform;
	}

	void Start()
	{
		foreach( GPBBaseState state in GetComponents<GPBBaseState>() )
		{
			state.SetOwner( this );
		}
		ChangeStateTo<GPBState_Waiting>();
	}

	void Update()
	{
		if( m_currentState != null )
		{
			m_currentState.HandleState();
		}
	}

	public void ChangeStateTo<T>() where T : GPBBaseState
	{
		T state = GetComponent<T>();
		if( state == null )
		{
			return;
		}
		state.SetOwner( this );
		state.InitState();
		m_currentState = state;
	}

	// The waiting state hands the boss to the state it picked (and already initialised).
	public void SetCurrentState( GPBBaseState state )
	{
		if( state != null )
		{
			m_currentState = state;
		}
	}

	// True when a player stands in the boss's lane: ahead of it, within m_laneHalfWidth of its forward
	// axis. That player becomes m_player.
	public bool OnePlayerInMyLane()
	{
		foreach( Player player in EventManager.Instance.Players )
		{
			Vector3 offset = player.transform.position - m_transform.position;
			if( Vector3.Dot( offset, m_transform.forward ) > 0.0f && Mathf.Abs( Vector3.Dot( offset, m_transform.right ) ) <= m_laneHalfWidth )
			{
				m_player = player;
				return true;
			}
		}
		return false;
	}

	// The foot comes down on DamageSource: the local players under it are stunned, once each.
	public void StompCharacter()
	{
		foreach( Player player in EventManager.Instance.Players )
		{
			if( !player.IsMine )
				continue;

			if( ( player.transform.position - DamageSource.position ).magnitude < m_stompRadius && !ExistsAlreadyInList( player ) )
			{
				player.Stun( m_stompStunTime );
				AddToPlayerHit( player );
			}
		}
		ClearPlayerHit();
	}

	// A hit on a living eye: once every eye of this boss is out of health, the boss dies.
	public void TryOnDefeated()
	{
		if( m_currentState is GPBState_Death )
			return;

		foreach( Object found in FindObjectsOfType( typeof( GPBEye ) ) )
		{
			GPBEye eye = (GPBEye)found;
			if( eye.m_owner != this )
				continue;

			CharacterStat health = eye.GetComponent<CharacterStats>().GetStat( ECharacterStatType.Health );
			if( health != null && health.m_amount > 0.0f )
				return;
		}
		ChangeStateTo<GPBState_Death>();
	}

	public void IncreaseNumberOfObjectsSpawned()
	{
		m_numberOfObjectsSpawned++;
	}

	public void DecreaseNumberOfObjectsSpawned()
	{
		m_numberOfObjectsSpawned--;
	}

	public bool ExistsAlreadyInList( Player player )
	{
		return m_playersHit.Contains( player );
	}

	public void AddToPlayerHit( Player player )
	{
		m_playersHit.Add( player );
	}

	public void ClearPlayerHit()
	{
		m_playersHit.Clear();
	}
}
