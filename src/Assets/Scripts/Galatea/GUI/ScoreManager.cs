using UnityEngine;

// The player's saved progress, kept in PlayerPrefs:
//   "CurrentLevel" (int, 1 when absent), "Coins" (int), "LevelAccomplished_<n>" (1 once level n is accomplished),
//   "UnlockedPages" (int), "UnlockedMemorabilia" and "UnlockedAchievements" (the unlocked keys/ids, ',' between them).
public class ScoreManager : MonoSingleton<ScoreManager>
{
	public int m_lastLevel = 12;
	public int m_totalPages = 12;
	public int m_totalMemorabilia = 12;

	public int Coins
	{
		get { return PlayerPrefs.GetInt( "Coins", 0 ); }
		set { PlayerPrefs.SetInt( "Coins", value ); }
	}

	public int CurrentLevel
	{
		get { return PlayerPrefs.GetInt( "CurrentLevel", 1 ); }
		set { PlayerPrefs.SetInt( "CurrentLevel", value ); }
	}

	public bool CurrentLevelIsLastLevel()
	{
		return CurrentLevel >= m_lastLevel;
	}

	public bool GetCurrentLevelAccomplished()
	{
		return PlayerPrefs.GetInt( "LevelAccomplished_" + CurrentLevel, 0 ) == 1;
	}

	// A new game: back to the first level with nothing collected (achievements are kept).
	public void ResetGameData()
	{
		for( int level = 1; level <= m_lastLevel; level++ )
		{
			PlayerPrefs.DeleteKey( "LevelAccomplished_" + level );
		}
		PlayerPrefs.DeleteKey( "CurrentLevel" );
		PlayerPrefs.DeleteKey( "Coins" );
		PlayerPrefs.DeleteKey( "UnlockedPages" );
		PlayerPrefs.DeleteKey( "UnlockedMemorabilia" );
	}

	public int GetUnlockedPages()
	{
		return PlayerPrefs.GetInt( "UnlockedPages", 0 );
	}

	public int GetTotalPages()
	{
		return m_totalPages;
	}

	public int GetUnlockedMemorabilia()
	{
		return GetUnlocked( "UnlockedMemorabilia" ).Length;
	}

	public int GetTotalMemorabilia()
	{
		return m_totalMemorabilia;
	}

	public bool IsMemorabiliaUnlocked( string memorabiliaKey )
	{
		return System.Array.IndexOf( GetUnlocked( "UnlockedMemorabilia" ), memorabiliaKey ) >= 0;
	}

	public bool IsAchievementUnlocked( string achievementId )
	{
		return System.Array.IndexOf( GetUnlocked( "UnlockedAchievements" ), achievementId ) >= 0;
	}

	private string[] GetUnlocked( string prefsKey )
	{
		return PlayerPrefs.GetString( prefsKey, "" ).Split( new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries );
	}
}
