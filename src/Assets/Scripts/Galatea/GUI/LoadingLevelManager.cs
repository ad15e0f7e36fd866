using UnityEngine;

// What the loading screen is to load: the level's type, the player's character and the level's geometry.
public class LoadingLevelManager : MonoSingleton<LoadingLevelManager>
{
	public string m_levelType;
	public EPlayerType m_playerType;
	public GameObject m_geometry;

	public static LoadingLevelManager GetInstance()
	{
		return Instance;
	}

	public void SetLevelState( string levelType, EPlayerType playerType, GameObject geometry )
	{
		m_levelType = levelType;
		m_playerType = playerType;
		m_geometry = geometry;
	}
}
