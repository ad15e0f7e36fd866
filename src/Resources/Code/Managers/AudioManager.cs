/*
 * Static audio helpers holding the audio controller folder and controller names and the current
 * music name. A nested VO class keeps static bundle, language, volume, source and variation state,
 * and AudioSpamControl pairs audio IDs with timestamps in ring-style arrays.
 */
using UnityEngine;

public partial class AudioManager
{
	private const string sAudioControllersPath = "Assets/08_Audio/AudioControllers/";
	private const string sMainAudioControllerName = "AC_Main_Menu";
	private const string sInGameAudioControllerName = "AC_InGame";
	private static string s_musicName = null;

	public static void Initialize()
	{
	}

	public static void LoadLevelAudio()
	{
	}

	public static void SetCategoryVolume(string name, float volume)
	{
	}

	public class VO
	{
		private static AssetBundle sBundle = null;

		private static string sLastLanguageCode = null;

		private static string sLanguageCode = null;

		private static float sVolume = -1f;

		private static AudioSource sAudioSource = null;

		private static System.Collections.Hashtable sVariations = null;

		private static bool bInitOk = false;

		/// <summary>
		/// Static, so a single AudioSpamControl instance serves all VO calls.
		/// </summary>
		private static AudioSpamControl spamControl = new AudioSpamControl();

		public static void SetVolume(float newVolume)
		{
		}

		public static void SetLanguage(string langName)
		{
		}
	}
}

public class AudioSpamControl
{
	/// <summary>
	/// Both arrays below are sized with the literal 15, not this constant, so changing the constant
	/// alone leaves them at 15.
	/// </summary>
	private const int CONTROL_ARRAY_SIZE = 15;

	private const double AUDIO_COOLDOWN = 20.0;

	private string[] m_audioIDs = new string[15];

	private double[] m_audioTimestamps = new double[15];

	private int m_startIndex = 0;

	private int m_endIndex = 0;
}
