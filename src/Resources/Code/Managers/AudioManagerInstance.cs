// The audio switches the front end turns on and off (background music, radio, sound effects); no sound
// plays here.
public partial class AudioManager
{
	private static AudioManager s_instance = new AudioManager();

	public static AudioManager GetInstance()
	{
		return s_instance;
	}

	public void EnableBackgroundMusic( bool enable )
	{
	}

	public void DisableRadio()
	{
	}

	public void DisableSFX()
	{
	}
}
