// Stands in for the Audio Toolkit (ClockStone): AudioController.Play(audioID) and the AudioObject it returns.
// No sound bank: each play is an object in the scene named after the sound, with an AudioSource playing no
// clip (audio.loop and the rest as set by the caller); it goes away once it stops playing.
using UnityEngine;

public class AudioController
{
	public static AudioObject Play(string audioID)
	{
		GameObject go = new GameObject(audioID);
		AudioSource source = go.AddComponent<AudioSource>();
		AudioObject audioObject = go.AddComponent<AudioObject>();
		source.Play();
		return audioObject;
	}
}

public class AudioObject : MonoBehaviour
{
	void Update()
	{
		if (!audio.isPlaying)
			Destroy(gameObject);
	}
}
