using UnityEngine;

// What the loading screen is to load: the level's type.
public class LoadingLevelManager : MonoSingleton<LoadingLevelManager>
{
	public string m_levelType;

	public static LoadingLevelManager GetInstance()
	{
		return Instance;
	}

	public void SetLevelState( string levelType, EPlayerType playerType, GameObject geometry )
	{
		m_levelType = levelType;
	}
}
