using UnityEngine;
using System.Collections.Generic;

// Knows the game's players (the Player components in the scene).
public class EventManager : MonoSingleton<EventManager>
{
	public List<Player> Players
	{
		get
		{
			List<Player> players = new List<Player>();
			foreach( Object player in FindObjectsOfType( typeof( Player ) ) )
			{
				players.Add( (Player)player );
			}
			return players;
		}
	}
}
