using UnityEngine;
using System.Collections.Generic;

// Shows and hides the menu screens (the UIScreen objects under this object, found by their object's name),
// loads the scenes and serves the localized texts of the current language.
// The texts: Resources/Localization/<language>.txt, one "key=value" a line ('#' starts a comment line).
public class GalateaSceneManager : MonoSingleton<GalateaSceneManager>
{
	private const string c_localizationPath = "Localization/";

	private string m_currentLanguage = "en";
	private Dictionary<string, string> m_localization;

	public string CurrentLanguage
	{
		get { return m_currentLanguage; }
	}

	public UIScreen GetUIScreen( string screenName )
	{
		return FindScreen( transform, screenName );
	}

	private UIScreen FindScreen( Transform parent, string screenName )
	{
		foreach( Transform child in parent )
		{
			if( child.name == screenName && child.GetComponent<UIScreen>() != null )
			{
				return child.GetComponent<UIScreen>();
			}
			UIScreen found = FindScreen( child, screenName );
			if( found != null )
			{
				return found;
			}
		}
		return null;
	}

	public void ShowUIScreen( string screenName )
	{
		GetUIScreen( screenName ).gameObject.SetActive( true );
	}

	// Shows the screen over the current one, which stays shown underneath.
	public void ShowUIScreenWithExitingOne( string screenName )
	{
		GetUIScreen( screenName ).gameObject.SetActive( true );
	}

	public void HideUIScreen( GameObject screen )
	{
		screen.SetActive( false );
	}

	public void LoadScene( string sceneName )
	{
		Application.LoadLevel( sceneName );
	}

	public void LoadLanguageFile( string language )
	{
		m_currentLanguage = language;
		m_localization = new Dictionary<string, string>();

		TextAsset file = (TextAsset)Resources.Load( c_localizationPath + language, typeof( TextAsset ) );
		if( file == null )
		{
			Debug.LogWarning( "No localization file for " + language );
			return;
		}

		foreach( string line in file.text.Split( '\n' ) )
		{
			string entry = line.TrimEnd( '\r' );
			int separator = entry.IndexOf( '=' );
			if( separator > 0 && entry.StartsWith( "#" ) == false )
			{
				m_localization[ entry.Substring( 0, separator ) ] = entry.Substring( separator + 1 );
			}
		}
	}

	// The text of the key in the current language, "" when there is none.
	public string GetFromLocalization( string key )
	{
		if( m_localization == null )
		{
			LoadLanguageFile( m_currentLanguage );
		}
		string text;
		if( m_localization.TryGetValue( key, out text ) )
		{
			return text;
		}
		return "";
	}
}
