// Builds an in-game scene in code, as its prefabs hold it: the HUD and achievement banner, the Giant Plankton Bot with
// its states, the weapons and their targets, the effect pool and the effect objects, a player.
using System.Collections.Generic;
using UnityEngine;

public static class LevelScene
{
	public static void Build()
	{
		BuildHud();
		BuildCombat();
		BuildEffects();
		Program.SceneStatus = Status;
	}

	static IEnumerable<string> Status()
	{
		foreach( string line in HudStatus() ) yield return line;
		foreach( string line in CombatStatus() ) yield return line;
		foreach( string line in EffectsStatus() ) yield return line;
	}

	// ---- HUD and achievement banner ----
	static void BuildHud()
	{
	}

	static IEnumerable<string> HudStatus()
	{
		yield break;
	}

	// ---- Giant Plankton Bot, melee and ranged weapons ----
	static void BuildCombat()
	{
	}

	static IEnumerable<string> CombatStatus()
	{
		yield break;
	}

	// ---- Effects ----
	static void BuildEffects()
	{
	}

	static IEnumerable<string> EffectsStatus()
	{
		yield break;
	}
}
