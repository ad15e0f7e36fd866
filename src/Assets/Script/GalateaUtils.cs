using System.Collections;

public static class GalateaUtils
{
	// For StartCoroutine: runs the action once that many frames have passed.
	public static IEnumerator ExecuteAfterFrames( int frames, System.Action action )
	{
		for( int i = 0; i < frames; i++ )
		{
			yield return null;
		}
		action();
	}
}
