// The start: what Unity does when it loads a scene and runs its scripts, and no more.
// It builds the scene named on the command line, then reads one command a line from standard input, each standing
// for what the engine would do, steps the frames, and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each Engine.Step advances by this, so press and axis, which take two steps, advance 2/30 s.
	/// </summary>
	public const float FrameTime = 1f / 30f;

	// Lines a scene adds to the printout (the boss's state, pools, offsets...).
	public static Func<IEnumerable<string>> SceneStatus;

	/// <summary>
	/// Returns 2 for an unknown scene name, and 0 when input ends or a quit line arrives.
	/// </summary>
	public static int Main( string[] args )
	{
		string scene = args.Length > 0 ? args[0] : "frontend";
		// A fixed file name under the temp folder, so every run uses the same prefs file.
		PlayerPrefs.FilePath = System.IO.Path.Combine( System.IO.Path.GetTempPath(), "galatea-example-prefs.txt" );
		Engine.Reset();
		if( scene == "frontend" )
		{
			FrontEndScene.Create();
		}
		else if( scene == "level" )
		{
			LevelScene.Create();
		}
		else
		{
			Console.WriteLine( "usage: dotnet run --project example -- frontend|level" );
			return 2;
		}
		// The scene runs one frame before the first printout.
		Engine.Step( FrameTime );
		Console.WriteLine( "scene " + scene + " started" );
		// Seeding with every object built so far keeps the first printout free of "spawned" lines
		// for them; later printouts report only objects that appear afterwards.
		HashSet<GameObject> seen = new HashSet<GameObject>( Engine.Objects );
		Print( seen );

		string line;
		while( ( line = Console.ReadLine() ) != null )
		{
			string[] words = line.Split( new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries );
			// Blank lines and lines starting with "#" are skipped without being echoed.
			if( words.Length == 0 || words[0].StartsWith( "#" ) )
			{
				continue;
			}
			if( words[0] == "quit" )
			{
				break;
			}
			Console.WriteLine( "> " + line.Trim() );
			string error;
			try
			{
				error = Run( words );
			}
			catch( Exception e )
			{
				// as Unity logs an exception that a script throws and goes on
				error = e.GetType().Name + ": " + e.Message;
			}
			// A failed command prints only its message and skips Print, so objects spawned or
			// destroyed meanwhile are reported after the next command that succeeds.
			if( error != null )
			{
				Console.WriteLine( error );
				continue;
			}
			Print( seen );
		}
		return 0;
	}

	/// <summary>
	/// Returns null on success, else the text to print; a bad number makes float.Parse throw, and
	/// Main prints that exception instead.
	/// </summary>
	static string Run( string[] words )
	{
		switch( words[0] )
		{
		case "press":
			if( words.Length < 2 ) return "press <Button>";
			// The button is down for one frame and up for the next, so scripts see both the press
			// and the release.
			Input.SetButton( words[1], true );
			Engine.Step( FrameTime );
			Input.SetButton( words[1], false );
			Engine.Step( FrameTime );
			return null;
		case "axis":
			if( words.Length < 3 ) return "axis <name> <value>";
			Input.SetAxis( words[1], float.Parse( words[2], CultureInfo.InvariantCulture ) );
			Engine.Step( FrameTime );
			Input.SetAxis( words[1], 0f );
			Engine.Step( FrameTime );
			return null;
		case "wait":
			if( words.Length < 2 ) return "wait <seconds>";
			Engine.Run( float.Parse( words[1], CultureInfo.InvariantCulture ), FrameTime );
			return null;
		case "click":
		{
			if( words.Length < 2 ) return "click <button object>";
			GameObject button = Find( words[1] );
			if( button == null ) return "no visible object " + words[1];
			UICamera.Click( button );
			Engine.Step( FrameTime );
			return null;
		}
		case "contact":
		{
			if( words.Length < 3 ) return "contact <object> <object>";
			GameObject a = Find( words[1] );
			GameObject b = Find( words[2] );
			if( a == null || b == null ) return "no visible object " + ( a == null ? words[1] : words[2] );
			Collider colliderA = a.GetComponent<Collider>();
			Collider colliderB = b.GetComponent<Collider>();
			// Each object receives OnTriggerEnter then OnTriggerStay with the other's collider; if
			// only a has a collider, b is told and a is not.
			foreach( string message in new string[] { "OnTriggerEnter", "OnTriggerStay" } )
			{
				if( a && colliderB ) a.SendMessage( message, colliderB, SendMessageOptions.DontRequireReceiver );
				if( b && colliderA ) b.SendMessage( message, colliderA, SendMessageOptions.DontRequireReceiver );
			}
			Engine.Step( FrameTime );
			return null;
		}
		case "send":
		{
			if( words.Length < 3 ) return "send <object> <message> [number]";
			GameObject target = Find( words[1] );
			if( target == null ) return "no visible object " + words[1];
			// A fourth word is parsed as a float argument; any words after it are ignored.
			if( words.Length > 3 )
				target.SendMessage( words[2], float.Parse( words[3], CultureInfo.InvariantCulture ), SendMessageOptions.DontRequireReceiver );
			else
				target.SendMessage( words[2], SendMessageOptions.DontRequireReceiver );
			Engine.Step( FrameTime );
			return null;
		}
		default:
			return "commands: press <Button> | axis <name> <value> | wait <seconds> | click <button> | contact <a> <b> | send <object> <message> [number] | quit";
		}
	}

	/// <summary>
	/// Returns the first active object with that name in Engine.Objects order, or null; inactive
	/// ones with the same name are passed over.
	/// </summary>
	static GameObject Find( string name )
	{
		foreach( GameObject go in Engine.Objects )
		{
			if( go && go.name == name && go.activeInHierarchy )
			{
				return go;
			}
		}
		return null;
	}

	static string PathOf( Transform t )
	{
		// Builds the path from the root down, e.g. a Label under Panel under Root gives
		// "Root/Panel/Label".
		return t.parent == null ? t.name : PathOf( t.parent ) + "/" + t.name;
	}

	static void Print( HashSet<GameObject> seen )
	{
		List<string> lines = new List<string>();
		foreach( GameObject go in Engine.Objects )
		{
			// Inactive objects are skipped, so one created inactive is reported as spawned only
			// when it first becomes active.
			if( !go || !go.activeInHierarchy )
			{
				continue;
			}
			if( !seen.Contains( go ) )
			{
				lines.Add( "  spawned " + PathOf( go.transform ) );
				seen.Add( go );
			}
			if( go.GetComponent<UIScreen>() != null )
			{
				lines.Add( "  screen " + go.name );
			}
			UILabel label = go.GetComponent<UILabel>();
			if( label != null && !string.IsNullOrEmpty( label.text ) )
			{
				lines.Add( "  label " + PathOf( go.transform ) + ": \"" + label.text + "\"" );
			}
			UISprite sprite = go.GetComponent<UISprite>();
			if( sprite != null && !string.IsNullOrEmpty( sprite.spriteName ) )
			{
				// Fill and alpha appear only below 1; alpha is clamped to [0, 1] first, and "0.##"
				// prints 0.333 as "0.33".
				lines.Add( "  sprite " + PathOf( go.transform ) + ": " + sprite.spriteName + ( sprite.fillAmount < 1f ? " fill " + sprite.fillAmount.ToString( "0.##", CultureInfo.InvariantCulture ) : "" )
					+ ( sprite.alpha < 1f ? " alpha " + Mathf.Clamp01( sprite.alpha ).ToString( "0.##", CultureInfo.InvariantCulture ) : "" ) );
			}
			UISlider slider = go.GetComponent<UISlider>();
			if( slider != null )
			{
				lines.Add( "  bar " + PathOf( go.transform ) + ": " + slider.sliderValue.ToString( "0.##", CultureInfo.InvariantCulture ) );
			}
		}
		// Iterates over a copy because destroyed objects are removed from seen inside the loop;
		// their lines come after all live objects' lines.
		foreach( GameObject go in new List<GameObject>( seen ) )
		{
			if( !go )
			{
				lines.Add( "  destroyed " + go.name );
				seen.Remove( go );
			}
		}
		// Scene lines come after the objects' lines and before the loaded level.
		if( SceneStatus != null )
		{
			foreach( string status in SceneStatus() )
			{
				lines.Add( "  " + status );
			}
		}
		if( !string.IsNullOrEmpty( Application.loadedLevelName ) )
		{
			lines.Add( "  level loaded: " + Application.loadedLevelName );
		}
		foreach( string l in lines )
		{
			Console.WriteLine( l );
		}
	}
}
