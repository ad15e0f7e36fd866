using UnityEngine;

// The player's game settings, kept in PlayerPrefs: "AnimatedHUD" (1, the default: the HUD plays its animations).
public static class GameSettingsManager
{
	public static bool GetAnimatedHUD()
	{
		return PlayerPrefs.GetInt( "AnimatedHUD", 1 ) == 1;
	}
}
