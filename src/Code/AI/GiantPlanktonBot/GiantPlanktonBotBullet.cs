using UnityEngine;

// The boss's shot: once given its data it flies forward at its speed and hurts the first player it
// touches; its GPBShotBehaviour ends it when its time is over.
public class GiantPlanktonBotBullet : MonoBehaviour
{
	private float m_damage;
	private float m_speed;
	private bool m_hasData;

	public void SetData( float damage, float time, float speed, float rate )
	{
		m_damage = damage;
		m_speed = speed;
		m_hasData = true;
		GetComponent<GPBShotBehaviour>().Duration = time;
	}

	void Update()
	{
		if( !m_hasData )
			return;

		transform.root.position += transform.forward * m_speed * Time.deltaTime;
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
