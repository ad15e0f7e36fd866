using UnityEngine;

// A level of the game: its number, whether it can be chosen, its scene/picture name and what the loading screen shows.
public class LevelConfig : MonoBehaviour
{
	public int m_levelNumber;
	public bool m_enabled;
	public string m_hardwareLevelName;
	public string m_loadingLevelType;
	public GameObject m_fbxGeometry;
}
