using UnityEngine;

// The heroes (in EPlayerType order) and the levels: the LevelConfig components under this object.
public class PlayerProperties : MonoSingleton<PlayerProperties>
{
	[System.Serializable]
	public class HeroProperties
	{
		public string m_characterInitialsKey;
		public Color m_characterColor;
	}

	public HeroProperties[] Heroes;

	public LevelConfig GetLevelConfig( int levelNumber )
	{
		foreach( LevelConfig config in GetComponentsInChildren<LevelConfig>( true ) )
		{
			if( config.m_levelNumber == levelNumber )
			{
				return config;
			}
		}
		return null;
	}

	// The level to play: saved as the current level and announced with OnLevelChange.
	public void SetCurrentLevel( int levelNumber )
	{
		ScoreManager.Instance.CurrentLevel = levelNumber;
		WorldEvents.Raise( WorldEvents.OnLevelChange, levelNumber );
	}
}
