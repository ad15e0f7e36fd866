/*
 * Builds the effect pools at startup from EffectPoolConfig. For each pool it creates a child root
 * object named after the pool, starts PoolSize coroutines that each wait one frame and then spawn
 * one instance, and stores the pool in a hashtable keyed by its name. Particle pools clone the
 * prefab's ParticleSystem with emission turned off. Spritesheet pools clone the whole prefab and
 * hide the renderer of every AnimateSpriteSheet in it. Each instance's FXObject is marked not free
 * and given a timer. A failed instantiation is reported to LeanTest with the pool name and index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FXManager : MonoSingleton<FXManager> {
	private Hashtable m_Pools;

	void Start () {
		m_Pools = new Hashtable();
		for( int i = 0; i < EffectPoolConfig.Instance.m_effectPools.Count; ++i ) {
			EffectPool currentPool = EffectPoolConfig.Instance.m_effectPools[i];
			UnityEngine.Transform poolRoot = new GameObject( currentPool.PoolName ).transform;
			poolRoot.transform.parent = gameObject.transform;
			UnityEngine.ParticleSystem particleSystem;
			if( currentPool.Type == EFXType.PARTICLE ) {
				particleSystem = (UnityEngine.ParticleSystem)currentPool.Prefab.GetComponent( typeof( UnityEngine.ParticleSystem ) );
			} else {
				particleSystem = null;
			}

			float timeLength = 0f;
			if( particleSystem != null ) {
				// The timer estimate is maxParticles × 1.1 / emissionRate, so 100 particles at 50
				// per second gives 2.2 seconds. Spritesheet pools have no particle system, so
				// their instances get a timer of 0.
				timeLength = (float)( particleSystem.maxParticles ) * 1.1f / particleSystem.emissionRate;

				for ( int j = 0; j < currentPool.PoolSize; ++j ) {
					StartCoroutine(InstantiateParticle(particleSystem, timeLength, currentPool, j, poolRoot));
				}
			}

			if( currentPool.Type == EFXType.SPRITESHEET ) {
				AnimateSpriteSheet[] effects = currentPool.Prefab.GetComponentsInChildren<AnimateSpriteSheet>();

				for( int k = 0; k < currentPool.PoolSize; ++k ) {
					StartCoroutine(InstantiateParticlesAndSprites(effects, timeLength, k, poolRoot, currentPool));
				}
			}
			
			// Hashtable.Add throws on a duplicate key, so every pool name must be unique.
			m_Pools.Add( currentPool.PoolName, currentPool );
		}
	}

	private IEnumerator InstantiateParticle(UnityEngine.ParticleSystem particleSystem, float timeLength, EffectPool currentPool, int currentPoolSize, UnityEngine.Transform poolRoot) {
		// Each spawn waits one frame, so instances are created after Start has returned.
		yield return null;
		try {
			UnityEngine.ParticleSystem currentEffect = (UnityEngine.ParticleSystem)UnityEngine.Object.Instantiate( particleSystem ); 
			currentEffect.transform.parent = poolRoot;
			
			FXObject currentFXObject = currentEffect.GetComponent<FXObject>() as FXObject;
			currentFXObject.Free = false;
			currentFXObject.Timer = timeLength;
			// Emission starts off so the pooled instance stays idle.
			currentEffect.enableEmission = false;
		} catch {
			LeanTest.validationFailure(currentPool.PoolName + " " + currentPoolSize);
		}
	}

	IEnumerator InstantiateParticlesAndSprites(AnimateSpriteSheet[] effects, float timeLength, int k, UnityEngine.Transform poolRoot, EffectPool currentPool) {
		yield return null;
		UnityEngine.Object effect;
		try {
			effect = UnityEngine.Object.Instantiate( currentPool.Prefab );
		} catch {
			LeanTest.validationFailure(currentPool.PoolName + " " + k);
			yield break;
		}

		UnityEngine.Transform effectContainer = ( (GameObject)effect ).transform; 
		effectContainer.parent = poolRoot;
		
		FXObject currentFXObject = effectContainer.GetComponent<FXObject>() as FXObject;
		currentFXObject.Free = false;
		currentFXObject.Timer = timeLength;
		
		foreach( AnimateSpriteSheet spriteSheet in effectContainer.GetComponentsInChildren<AnimateSpriteSheet>() ) {
			// Renderers of the cloned sprite sheets are hidden so the pooled effect is invisible
			// until it is used.
			spriteSheet.renderer.enabled = false;
		}
	}
}
