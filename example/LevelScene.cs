// Builds an in-game scene in code, as its prefabs hold it: the HUD and achievement banner, the Giant Plankton Bot with
// its states, the weapons and their targets, the effect pool and the effect objects, a player.
using System.Collections.Generic;
using UnityEngine;

public static class LevelScene
{
	// The player: health and energy stats, a collider, and a ranged weapon equipped.
	public static Player s_player;

	public static void Create()
	{
		BuildPlayer();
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

	static void BuildPlayer()
	{
		GameObject player = Build.Child( null, "Player" );
		player.SetActive( false );
		player.tag = Constants.TagNames.PLAYER;
		player.AddComponent<BoxCollider>();
		CharacterStats stats = player.AddComponent<CharacterStats>();
		Build.Set( stats, "m_stats", new CharacterStat[] {
			new CharacterStat { m_type = ECharacterStatType.Health, m_amount = 100f, m_maxAmount = 100f },
			new CharacterStat { m_type = ECharacterStatType.Energy, m_amount = 0f, m_maxAmount = 100f } } );
		s_player = player.AddComponent<Player>();
		WeaponRanged weapon = Build.Child( player, "RangedWeapon" ).AddComponent<WeaponRanged>();
		weapon.Owner = player;
		Build.Set( s_player, "m_rangedWeaponEquipped", weapon );
		player.SetActive( true );
		weapon.ResetAmmo();
		weapon.OnEquipped();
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
