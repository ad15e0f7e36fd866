// Jobs 16-20: the effect pool, sprite-sheet and texture animation, the blob shadow, the damage glow and float-away,
// the destructible platform's restore; then their rules; on the level scene's effects as the example builds them.
using UnityEngine;
using Xunit;

public class EffectsTests
{
	const float c_frame = 1f / 30f;

	static Material Named( string name )
	{
		Material material = new Material();
		material.name = name;
		return material;
	}

	static Vector2 Offset( Component c )
	{
		return c.renderer.sharedMaterial.mainTextureOffset;
	}

	// The level's effects, built as the example builds them: the pickup shows its spin, shadows are on, the
	// float-away has started and the platform is falling.
	static GameObject BuildEffects()
	{
		Engine.Reset();
		LevelScene.BuildEffects();
		return GameObject.Find( "Effects" );
	}

	static T Find<T>( GameObject effects, string path ) where T : Component
	{
		return effects.transform.Find( path ).GetComponent<T>();
	}

	// The sprite sheet of a splash of the pool, shown as the effect's user shows it.
	static AnimateSpriteSheet PooledSheet( GameObject effects )
	{
		Engine.Step( c_frame );
		Engine.Step( c_frame );
		AnimateSpriteSheet sheet = Find<AnimateSpriteSheet>( effects, "FXManager/SplashPool/Splash(Clone)/SplashSheet" );
		sheet.renderer.enabled = true;
		return sheet;
	}

	[Fact]
	public void FXManagerFillsEachPoolWithCopiesOfItsPrefab()
	{
		GameObject effects = BuildEffects();

		Engine.Run( 0.1f, c_frame );

		Transform sparksPool = effects.transform.Find( "FXManager/SparksPool" );
		Assert.Equal( 2, sparksPool.childCount );
		foreach( Transform effect in sparksPool )
		{
			Assert.False( effect.GetComponent<ParticleSystem>().enableEmission );
			Assert.False( effect.GetComponent<FXObject>().Free );
			Assert.Equal( 11f, effect.GetComponent<FXObject>().Timer, 3 );
		}
		Transform splashPool = effects.transform.Find( "FXManager/SplashPool" );
		Assert.Equal( 2, splashPool.childCount );
		foreach( Transform effect in splashPool )
		{
			Assert.False( effect.GetComponentInChildren<AnimateSpriteSheet>().renderer.enabled );
		}
	}

	[Fact]
	public void SpriteSheetsAndTextureShifterMoveTextureOffsets()
	{
		GameObject effects = BuildEffects();
		AnimateSpriteSheet sheet = PooledSheet( effects );
		SpritesheetAnimation shine = Find<SpritesheetAnimation>( effects, "Pickup/PickupShine" );
		TextureShifter water = Find<TextureShifter>( effects, "Water" );

		sheet.Play();
		effects.transform.Find( "Pickup" ).GetComponent<SpritesheetHandler>().ChangeSpriteAnimation( shine );
		Assert.Equal( new Vector2( 0f, 0.5f ), Offset( sheet ) );
		Engine.Run( 0.3f, c_frame );
		Assert.Equal( new Vector2( 0.5f, 0.5f ), Offset( sheet ) );
		Assert.Equal( new Vector2( 0.5f, 0.5f ), Offset( shine ) );
		Assert.False( effects.transform.Find( "Pickup/PickupSpin" ).gameObject.activeSelf );
		Engine.Run( 0.3f, c_frame );
		Assert.Equal( new Vector2( 0f, 0f ), Offset( sheet ) );
		Assert.Equal( new Vector2( 0f, 0f ), Offset( shine ) );
		Assert.Equal( Time.timeSinceLevelLoad * 0.1f, Offset( water ).x, 4 );
		Assert.Equal( Time.timeSinceLevelLoad * 0.05f, Offset( water ).y, 4 );
	}

	// The shadow follows the falling platform (3 units down in 1 s).
	[Fact]
	public void BlobShadowLiesOnTheFloorUnderTheGroundedCharacterAndToggles()
	{
		GameObject effects = BuildEffects();
		BlobShadow shadow = Find<BlobShadow>( effects, "Platform/ShadowCharacter" );
		CharacterController controller = shadow.GetComponent<CharacterController>();

		Engine.Run( 1.5f, c_frame );
		Assert.True( shadow.m_decal.activeSelf );
		Assert.Equal( new Vector3( 1f, -2.9f, 1f ), shadow.m_decal.transform.position );

		controller.isGrounded = false;
		Engine.Step( c_frame );
		Assert.False( shadow.m_decal.activeSelf );

		controller.isGrounded = true;
		Engine.Step( c_frame );
		Assert.True( shadow.m_decal.activeSelf );

		WorldEvents.Raise( WorldEvents.OnToggleShadows );
		Engine.Step( c_frame );
		Assert.False( shadow.m_decal.activeSelf );
	}

	// The bubble floats 3 units in 2 s, holding the enemy as it was when it was defeated.
	[Fact]
	public void DamageGlowTakesTheFlashMaterialAndTheBubbleFloatsAwayThenResets()
	{
		GameObject effects = BuildEffects();
		FloatAwayFX floatAway = Find<FloatAwayFX>( effects, "FloatAway" );
		Transform bubble = effects.transform.Find( "FloatAway/Bubble" );
		Engine.Step( c_frame );

		WorldEvents.Raise( WorldEvents.OnEnemyFlash, Named( "Flash" ) );
		Assert.Equal( "Flash", effects.transform.Find( "Enemy" ).renderer.sharedMaterial.name );

		Engine.Run( 2.1f, c_frame );
		Assert.True( floatAway.gameObject.activeSelf );
		Assert.Equal( 3f, bubble.localPosition.y, 4 );
		Assert.Equal( "Enemy (Instance)", bubble.Find( "BubbleEnemy" ).renderer.sharedMaterial.name );

		floatAway.OnComplete();
		Assert.False( floatAway.gameObject.activeSelf );
		Assert.Equal( Vector3.zero, bubble.localPosition );
		Assert.Equal( Vector3.zero, bubble.eulerAngles );
	}

	[Fact]
	public void DestructiblePlatformRestoreReturnsItToItsOriginalTransform()
	{
		GameObject effects = BuildEffects();
		DestructiblePlatform platform = Find<DestructiblePlatform>( effects, "Platform" );
		Engine.Run( 1.1f, c_frame );
		Assert.Equal( new Vector3( 0f, -3f, 0f ), platform.transform.position );

		platform.Restore();

		Assert.Equal( Vector3.zero, platform.transform.position );
		Assert.Equal( Quaternion.identity, platform.transform.rotation );
		Assert.Equal( Vector3.one, platform.transform.localScale );
	}

	[Fact]
	public void ASpriteSheetThatRunsOnceHidesItself()
	{
		AnimateSpriteSheet sheet = PooledSheet( BuildEffects() );
		sheet.Play();

		Engine.Run( 0.9f, c_frame );
		Assert.True( sheet.renderer.enabled );
		Engine.Run( 0.3f, c_frame );
		Assert.False( sheet.renderer.enabled );

		// played again for two seconds: shown again, for two runs of its four frames
		Build.Set( sheet, "m_timerToDisable", 2f );
		sheet.Play();
		Assert.True( sheet.renderer.enabled );
		Engine.Run( 1.9f, c_frame );
		Assert.True( sheet.renderer.enabled );
		Engine.Run( 0.4f, c_frame );
		Assert.False( sheet.renderer.enabled );
	}

	// The pickup's spin has played since the level started.
	[Fact]
	public void ALoopingSpritesheetAnimationWrapsToItsFirstFrame()
	{
		SpritesheetAnimation looping = Find<SpritesheetAnimation>( BuildEffects(), "Pickup/PickupSpin" );

		Engine.Run( 0.9f, c_frame );
		Assert.Equal( new Vector2( 0.5f, 0f ), Offset( looping ) );
		Engine.Run( 0.2f, c_frame );
		Assert.Equal( new Vector2( 0f, 0.5f ), Offset( looping ) );
		Assert.True( looping.m_isAnimating );
	}

	// The character steps off the platform's edge: nothing is below it.
	[Fact]
	public void TheShadowHidesWhenNothingIsBelowWithinItsDistance()
	{
		BlobShadow shadow = Find<BlobShadow>( BuildEffects(), "Platform/ShadowCharacter" );
		shadow.transform.position = new Vector3( 3f, 0.1f, 1f );

		Engine.Run( 0.2f, c_frame );

		Assert.False( shadow.m_decal.activeSelf );
	}
}
