// The audio switches the front end turns on and off (background music, radio, sound effects).
public partial class AudioManager
{
	private static AudioManager s_instance = new AudioManager();

	public bool m_backgroundMusicEnabled = true;
	public bool m_radioEnabled = true;
	public bool m_sfxEnabled = true;

	public static AudioManager GetInstance()
	{
		return s_instance;
	}

	public void EnableBackgroundMusic( bool enable )
	{
		m_backgroundMusicEnabled = enable;
	}

	public void DisableRadio()
	{
		m_radioEnabled = false;
	}

	public void DisableSFX()
	{
		m_sfxEnabled = false;
	}
}
