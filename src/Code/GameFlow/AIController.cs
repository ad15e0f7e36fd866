/*
 * Singleton keeping registered AITeam objects in one list, with separate to-add and to-remove
 * lists and a targets-enabled flag.
 */
using System.Collections.Generic;

public class AIController : MonoSingleton<AIController>
{
	private List<AITeam> m_enemyTeams;

	private List<AITeam> m_toAddTeams;

	private List<AITeam> m_toRemoveTeams;

	private bool m_AreTargetsEnabled;

	/// <summary>
	/// Static and null until assigned, so all code shares it and must check it before use.
	/// </summary>
	public static List<Player> m_playersList = null;

	private void Update()
	{
	}

	public void RegisterTeam(AITeam team)
	{
	}

	public void UnregisterTeam(AITeam team)
	{
	}

	public void EnableTargets()
	{
	}

	public void DisableTargets()
	{
	}

	public void UpdateTargetStateInAllPlayers(AIBehavior target)
	{
	}
}
