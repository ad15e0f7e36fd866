using UnityEngine;

public static class SoundUtils
{
	// Plays the sound once, from where the object is.
	public static AudioObject PlayOneShotFromObject( GameObject source, string audioName )
	{
		AudioObject sound = AudioController.Play( audioName );
		if( sound != null )
		{
			sound.transform.position = source.transform.position;
		}
		return sound;
	}
}
