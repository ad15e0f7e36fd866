/*
 * When an OnEnemyFlash event arrives, this renderer's material is replaced with the Material sent
 * as the event data. HitFlash swaps the renderer's material with m_material once every 0.05
 * seconds, four swaps in all, waiting one frame between checks.
 */
using UnityEngine;
using System.Collections;

public class DamageGlow : MonoBehaviour {
	[SerializeField] private Material m_material;

	void Start() {
		WorldEvents.AddListener( WorldEvents.OnEnemyFlash, ( data ) => {
			gameObject.renderer.material = (Material)data;
		} );
	}

	void OnTriggerEnter( Collider col ) {
	}

	IEnumerator HitFlash() {
		int numberOfBlinks = 0;
		float waitTime = 0.0f;

		while( numberOfBlinks < 4 ) {
			if( waitTime >= 0.05f ) {
				var originalMaterial = gameObject.renderer.material;
				gameObject.renderer.material = m_material;
				m_material = originalMaterial;
				waitTime = 0.0f;
				numberOfBlinks++;
			}
			waitTime += Time.deltaTime;
			yield return null;
		}
	}
}
