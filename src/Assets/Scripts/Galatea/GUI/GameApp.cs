/*
 * A singleton that stores the game's EGameState, which SetCurrentState overwrites without checks,
 * and hands callers GalateaSceneManager's single instance through GameSceneManager.
 */
using UnityEngine;

public enum EGameState
{
	Game_MainMenu,
	Game_DeleteDataAlert,
	Game_PauseMenu
}

// The game's state and its scene manager.
public class GameApp : MonoSingleton<GameApp>
{
	public EGameState m_gameState;

	public static GameApp GetInstance()
	{
		return Instance;
	}

	public GalateaSceneManager GameSceneManager
	{
		get { return GalateaSceneManager.Instance; }
	}

	public void SetCurrentState( EGameState state )
	{
		m_gameState = state;
	}
}
