using UnityEngine;

// The boss's shot: once given its data it flies forward at its speed, hurts the first player it
// touches and is gone when its time is over.
public class GiantPlanktonBotBullet : MonoBehaviour
{
	private float m_damage;
	private float m_time;
	private float m_speed;
	// the shooting state's rate, kept with the shot
	private float m_rate;
	private float m_elapsedTime;
	private bool m_hasData;

	public void SetData( float damage, float time, float speed, float rate )
	{
		m_damage = damage;
		m_time = time;
		m_speed = speed;
		m_rate = rate;
		m_elapsedTime = 0.0f;
		m_hasData = true;
	}

	void Update()
	{
		if( !m_hasData )
			return;

		transform.root.position += transform.forward * m_speed * Time.deltaTime;

		m_elapsedTime += Time.deltaTime;
		if( m_elapsedTime >= m_time )
		{
			Destroy( transform.root.gameObject );
		}
	}

	void OnTriggerEnter( Collider other )
	{
		if( !m_hasData || !other.CompareTag( Constants.TagNames.PLAYER ) )
			return;

		CharacterStats stats = other.GetComponent<CharacterStats>();
		if( stats != null )
		{
			stats.UpdateAmount( ECharacterStatType.Health, -m_damage );
		}
		Destroy( transform.root.gameObject );
	}
}
