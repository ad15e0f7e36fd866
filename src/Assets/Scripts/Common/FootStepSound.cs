/*
 * A component with a serialized sound name and a cached transform, reacting to trigger entries
 * through Unity's OnTriggerEnter.
 */
using UnityEngine;

public class FootStepSound : MonoBehaviour
{
		[SerializeField]
		string								m_stepSoundName;

		Transform							m_transform;

		void Start ()
		{
		}

		void OnTriggerEnter (Collider col)
		{
				
		
		}
}
