// Jobs 16-20: the effect pool, sprite-sheet and texture animation, the blob shadow, the damage glow and float-away,
// the destructible platform's restore; then their rules.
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

	// A child with a mesh renderer whose material has its name.
	static GameObject Model( GameObject parent, string name )
	{
		GameObject go = Build.Child( parent, name, typeof( MeshFilter ), typeof( MeshRenderer ) );
		go.renderer.sharedMaterial = Named( name );
		return go;
	}

	static Vector2 Offset( Component c )
	{
		return c.renderer.sharedMaterial.mainTextureOffset;
	}

	// A 2x2 sheet at 4 frames a second.
	static AnimateSpriteSheet Sheet( GameObject parent, bool runOnce, float timerToDisable )
	{
		AnimateSpriteSheet sheet = Model( parent, "Sheet" ).AddComponent<AnimateSpriteSheet>();
		Build.Set( sheet, "m_columns", 2 );
		Build.Set( sheet, "m_rows", 2 );
		Build.Set( sheet, "m_framesPerSecond", 4f );
		Build.Set( sheet, "m_runOnce", runOnce );
		Build.Set( sheet, "m_timerToDisable", timerToDisable );
		return sheet;
	}

	// An animation over the 4 cells of a 2x2 sheet, 0.25 s each: (0, .5) (.5, .5) (0, 0) (.5, 0).
	static SpritesheetAnimation Animation( GameObject parent, string name, bool loop )
	{
		GameObject go = Model( parent, name );
		go.SetActive( false );
		SpritesheetAnimation animation = go.AddComponent<SpritesheetAnimation>();
		Build.Set( animation, "m_animationFrames", LevelScene.SheetCells() );
		Build.Set( animation, "m_doesLoop", loop );
		go.SetActive( true );
		return animation;
	}

	// A character standing 0.1 over a floor whose top is at floorTop, its decal a flat quad; shadows turned on.
	static BlobShadow Shadow( float floorTop )
	{
		BoxCollider floor = new GameObject( "Floor" ).AddComponent<BoxCollider>();
		floor.size = new Vector3( 10f, 1f, 10f );
		floor.transform.position = new Vector3( 0f, floorTop - 0.5f, 0f );
		GameObject character = new GameObject( "Character" );
		character.SetActive( false );
		character.AddComponent<BipedLocomotion>();
		GameObject decal = Model( character, "Decal" );
		Mesh quad = new Mesh();
		quad.vertices = new Vector3[] { new Vector3( -0.5f, 0f, -0.5f ), new Vector3( 0.5f, 0f, 0.5f ) };
		decal.GetComponent<MeshFilter>().sharedMesh = quad;
		character.transform.position = new Vector3( 2f, 0.1f, 3f );
		BlobShadow shadow = character.AddComponent<BlobShadow>();
		shadow.m_decal = decal;
		Build.Set( shadow, "m_maxDistance", 1f );
		Build.Set( shadow, "m_objectsProjectedMask", (LayerMask)1 );
		character.GetComponent<CharacterController>().isGrounded = true;
		character.SetActive( true );
		WorldEvents.Raise( WorldEvents.OnToggleShadows );
		return shadow;
	}

	[Fact]
	public void FXManagerFillsEachPoolWithCopiesOfItsPrefab()
	{
		Engine.Reset();
		GameObject sparks = Engine.MakePrefab( new GameObject( "Sparks" ) );
		sparks.AddComponent<ParticleSystem>().maxParticles = 100;
		sparks.AddComponent<FXObject>().Free = true;
		GameObject splash = Engine.MakePrefab( new GameObject( "Splash" ) );
		splash.AddComponent<FXObject>();
		Sheet( splash, true, 0f );
		EffectPoolConfig config = new GameObject( "Config" ).AddComponent<EffectPoolConfig>();
		config.m_effectPools.Add( new EffectPool { PoolName = "SparksPool", Type = EFXType.PARTICLE, Prefab = sparks, PoolSize = 3 } );
		config.m_effectPools.Add( new EffectPool { PoolName = "SplashPool", Type = EFXType.SPRITESHEET, Prefab = splash, PoolSize = 2 } );
		GameObject manager = new GameObject( "FXManager", typeof( FXManager ) );

		Engine.Run( 0.1f, c_frame );

		Transform sparksPool = manager.transform.Find( "SparksPool" );
		Assert.Equal( 3, sparksPool.childCount );
		foreach( Transform effect in sparksPool )
		{
			Assert.False( effect.GetComponent<ParticleSystem>().enableEmission );
			Assert.False( effect.GetComponent<FXObject>().Free );
			Assert.Equal( 11f, effect.GetComponent<FXObject>().Timer, 3 );
		}
		Transform splashPool = manager.transform.Find( "SplashPool" );
		Assert.Equal( 2, splashPool.childCount );
		foreach( Transform effect in splashPool )
		{
			Assert.False( effect.GetComponentInChildren<AnimateSpriteSheet>().renderer.enabled );
		}
	}

	[Fact]
	public void SpriteSheetsAndTextureShifterMoveTextureOffsets()
	{
		Engine.Reset();
		AnimateSpriteSheet sheet = Sheet( null, false, 5f );
		GameObject pickup = new GameObject( "Pickup" );
		pickup.SetActive( false );
		pickup.AddComponent<SpritesheetHandler>();
		SpritesheetAnimation spin = Animation( pickup, "Spin", true );
		SpritesheetAnimation shine = Animation( pickup, "Shine", true );
		pickup.SetActive( true );
		TextureShifter water = Model( null, "Water" ).AddComponent<TextureShifter>();
		Build.Set( water, "m_xSpeed", 0.1f );
		Build.Set( water, "m_ySpeed", 0.2f );

		sheet.Play();
		pickup.GetComponent<SpritesheetHandler>().ChangeSpriteAnimation( shine );
		Assert.Equal( new Vector2( 0f, 0.5f ), Offset( sheet ) );
		Engine.Run( 0.3f, c_frame );
		Assert.Equal( new Vector2( 0.5f, 0.5f ), Offset( sheet ) );
		Assert.Equal( new Vector2( 0.5f, 0.5f ), Offset( shine ) );
		Assert.False( spin.gameObject.activeSelf );
		Engine.Run( 0.3f, c_frame );
		Assert.Equal( new Vector2( 0f, 0f ), Offset( sheet ) );
		Assert.Equal( new Vector2( 0f, 0f ), Offset( shine ) );
		Assert.Equal( Time.timeSinceLevelLoad * 0.1f, Offset( water ).x, 4 );
		Assert.Equal( Time.timeSinceLevelLoad * 0.2f, Offset( water ).y, 4 );
	}

	[Fact]
	public void BlobShadowLiesOnTheFloorUnderTheGroundedCharacterAndToggles()
	{
		Engine.Reset();
		BlobShadow shadow = Shadow( 0f );
		CharacterController controller = shadow.GetComponent<CharacterController>();

		Engine.Run( 0.5f, c_frame );
		Assert.True( shadow.m_decal.activeSelf );
		Assert.Equal( new Vector3( 2f, 0.1f, 3f ), shadow.m_decal.transform.position );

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

	[Fact]
	public void DamageGlowTakesTheFlashMaterialAndTheBubbleFloatsAwayThenResets()
	{
		Engine.Reset();
		GameObject enemy = Model( null, "Enemy" );
		Build.Set( enemy.AddComponent<DamageGlow>(), "m_material", Named( "Glow" ) );
		GameObject fx = new GameObject( "FloatAway" );
		fx.SetActive( false );
		FloatAwayFX floatAway = fx.AddComponent<FloatAwayFX>();
		GameObject bubble = Model( fx, "Bubble" );
		GameObject enemyModel = Model( bubble, "EnemyModel" );
		Build.Set( floatAway, "m_animTime", 1f );
		Build.Set( floatAway, "m_bubbleModel", bubble );
		Build.Set( floatAway, "m_enemyModel", enemyModel );
		Build.Set( floatAway, "m_skinnedEnemyModel", Build.Child( bubble, "Skinned", typeof( SkinnedMeshRenderer ) ) );
		Engine.Step( c_frame );

		WorldEvents.Raise( WorldEvents.OnEnemyFlash, Named( "Flash" ) );
		Assert.Equal( "Flash", enemy.renderer.sharedMaterial.name );

		floatAway.PlayFX( enemy.GetComponent<MeshRenderer>(), enemy.GetComponent<MeshFilter>(), 2f );
		Engine.Run( 1.1f, c_frame );
		Assert.True( fx.activeSelf );
		Assert.Equal( 2f, bubble.transform.localPosition.y, 4 );
		Assert.Equal( "Flash (Instance)", enemyModel.renderer.sharedMaterial.name );

		floatAway.OnComplete();
		Assert.False( fx.activeSelf );
		Assert.Equal( Vector3.zero, bubble.transform.localPosition );
		Assert.Equal( Vector3.zero, bubble.transform.eulerAngles );
	}

	[Fact]
	public void DestructiblePlatformRestoreReturnsItToItsOriginalTransform()
	{
		Engine.Reset();
		DestructiblePlatform platform = new GameObject( "Platform" ).AddComponent<DestructiblePlatform>();
		platform.transform.position = new Vector3( 1f, 2f, 3f );
		Engine.Step( c_frame );
		platform.transform.position = new Vector3( 1f, -5f, 3f );
		platform.transform.rotation = Quaternion.Euler( 0f, 0f, 30f );
		platform.transform.localScale = new Vector3( 2f, 2f, 2f );

		platform.Restore();

		Assert.Equal( new Vector3( 1f, 2f, 3f ), platform.transform.position );
		Assert.Equal( Quaternion.identity, platform.transform.rotation );
		Assert.Equal( Vector3.one, platform.transform.localScale );
	}

	[Fact]
	public void ASpriteSheetThatRunsOnceHidesItself()
	{
		Engine.Reset();
		AnimateSpriteSheet sheet = Sheet( null, true, 0f );
		sheet.Play();

		Engine.Run( 0.9f, c_frame );
		Assert.True( sheet.renderer.enabled );
		Engine.Run( 0.3f, c_frame );
		Assert.False( sheet.renderer.enabled );
	}

	[Fact]
	public void ALoopingSpritesheetAnimationWrapsToItsFirstFrame()
	{
		Engine.Reset();
		SpritesheetAnimation looping = Animation( null, "Looping", true );
		SpritesheetAnimation once = Animation( null, "Once", false );
		looping.Play();
		once.Play();

		Engine.Run( 0.9f, c_frame );
		Assert.Equal( new Vector2( 0.5f, 0f ), Offset( looping ) );
		Engine.Run( 0.2f, c_frame );
		Assert.Equal( new Vector2( 0f, 0.5f ), Offset( looping ) );
		Assert.True( looping.m_isAnimating );
		Assert.Equal( new Vector2( 0.5f, 0f ), Offset( once ) );
		Assert.False( once.m_isAnimating );
	}

	[Fact]
	public void TheShadowHidesWhenNothingIsBelowWithinItsDistance()
	{
		Engine.Reset();
		BlobShadow shadow = Shadow( -2f );

		Engine.Run( 0.2f, c_frame );

		Assert.False( shadow.m_decal.activeSelf );
	}
}
