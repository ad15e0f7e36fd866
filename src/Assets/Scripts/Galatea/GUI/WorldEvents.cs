/*
 * Keeps a static map from an integer event id to a list of handlers. AddListener appends, even a
 * handler already listed. Raise calls the listed handlers in order with the data, dropping any
 * whose Unity object has been destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

// The game's events: listeners by event id, called with the data the event is raised with.
// A listener whose component has been destroyed is dropped.
public static class WorldEvents
{
	public const int OnBtnBack = 0;
	public const int OnBtnSelect = 1;
	public const int OnLevelChange = 2;
	public const int OnCollectablePickUp = 3;
	public const int OnCollectableBonusPickUp = 4;
	public const int OnStatChange = 5;
	public const int OnEnergyChange = 6;
	public const int OnEnemyFlash = 7;
	public const int OnToggleShadows = 8;

	public delegate void EventHandler( object data );

	private static Dictionary<int, List<EventHandler>> s_listeners = new Dictionary<int, List<EventHandler>>();

	public static void AddListener( int eventId, EventHandler handler )
	{
		if( s_listeners.ContainsKey( eventId ) == false )
		{
			s_listeners[ eventId ] = new List<EventHandler>();
		}
		s_listeners[ eventId ].Add( handler );
	}

	public static void Raise( int eventId, object data = null )
	{
		if( s_listeners.ContainsKey( eventId ) == false )
		{
			return;
		}
		// Loops over a copy, so removing a dead handler or a handler adding listeners does not
		// change the list being walked.
		foreach( EventHandler handler in s_listeners[ eventId ].ToArray() )
		{
			UnityEngine.Object owner = handler.Target as UnityEngine.Object;
			// A destroyed component is still the Target but equals null through Unity's overloaded
			// operator; static handlers have no Target and stay.
			if( handler.Target is UnityEngine.Object && owner == null )
			{
				s_listeners[ eventId ].Remove( handler );
				continue;
			}
			handler( data );
		}
	}
}
