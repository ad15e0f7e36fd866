using UnityEngine;
using Xunit;

public class LifeCycleTests
{
	[Fact]
	public void ShotDestroysItsObjectOnceItsDurationHasPassed()
	{
		Engine.Reset();
		GameObject shot = new GameObject( "Shot" );
		GPBShotBehaviour behaviour = shot.AddComponent<GPBShotBehaviour>();
		behaviour.Duration = 1f;

		Engine.Run( 0.9f, 0.1f );
		Assert.True( shot );
		Assert.True( behaviour.ElapsedTime > 0.8f );

		Engine.Run( 0.2f, 0.1f );
		Assert.False( shot );
	}
}
