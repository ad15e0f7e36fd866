/*
 * Plays a sequence of intro screens. Each screen stays active until its ActiveTime has passed or
 * one of several buttons is pressed. Then it is deactivated, the next screen is activated, and the
 * timer is reset. Entering the second screen turns off radio, sound effects and background music,
 * and every deactivation turns background music back on. After the last screen, this screen hides
 * itself and shows the main menu. SetVideoPlayerAudioTrack picks the intro audio and video path
 * for a language and stores the path on the second sequence entry.
 */
using UnityEngine;
using System;

public class InitManager : UIScreen
{
	[System.Serializable]
	private class InitObject
	{
		public GameObject ScreenObject;
		public float ActiveTime;
		public string VideoObject;
	}
	
	[SerializeField] private InitObject[] m_initScreensSequence;
	[SerializeField] private UILocalize m_AutoSaveLocalizationTxt;
	
	private bool m_initSequenceEnded;
	private float m_timer;
	
	private int m_currentScreen;
	
	void Start()
	{
	}
	
	void Update()
	{
		m_timer+=Time.deltaTime;
		// The timer is compared with the current entry's ActiveTime; if that time has not yet
		// passed, any of six buttons skips the screen early.
		if(m_timer>=m_initScreensSequence[m_currentScreen].ActiveTime)
		{
			FinishCurrentSequence();
		}
		else if( m_inputListener.IsButtonHeld( Galatea.Input.Button.Action ) 
		|| m_inputListener.IsButtonHeld( Galatea.Input.Button.Cancel )
		|| m_inputListener.IsButtonHeld( Galatea.Input.Button.Jump )
		|| m_inputListener.IsButtonHeld( Galatea.Input.Button.Right )
		|| m_inputListener.IsButtonHeld( Galatea.Input.Button.Pause )
		|| m_inputListener.IsButtonHeld( Galatea.Input.Button.Down ) )
			{
				FinishCurrentSequence();
			}
	}
	
	private void SetVideoPlayerAudioTrack( string language )
	{
		AudioClip audioTrack;
		string videoPath = "Video/";
		switch( language )
		{
		// "pt" and "br" share the Portuguese track, and any unlisted language falls back to
		// English.
		case "en":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_en" );
			videoPath += EMovieCutScenes.mv_Intro_EN.ToString();
			break;
		case "de":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_de" );
			videoPath += EMovieCutScenes.mv_Intro_DE.ToString();
			break;
		case "pt":
		case "br":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_pt" );
			videoPath += EMovieCutScenes.mv_Intro_PT.ToString();
			break;
		case "es":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_es" );
			videoPath += EMovieCutScenes.mv_Intro_ES.ToString();
			break;
		case "fr":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_fr" );
			videoPath += EMovieCutScenes.mv_Intro_FR.ToString();
			break;
		case "it":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_it" );
			videoPath += EMovieCutScenes.mv_Intro_IT.ToString();
			break;
		case "ru":
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_ru" );
			videoPath += EMovieCutScenes.mv_Intro_RU.ToString();
			break;
		default:
			audioTrack = (AudioClip)Resources.Load( "Audio/UI/Intro/Intro_en" );
			videoPath += EMovieCutScenes.mv_Intro_EN.ToString();
			break;
		}
		
		// Index 1 is the second entry, so the sequence needs at least two entries.
		m_initScreensSequence[1].VideoObject = videoPath;
	}
	
	private void ActivateObject( InitObject obj )
	{
		obj.ScreenObject.SetActive( true );
	}
	
	private void DeactivateObject( InitObject obj )
	{
		AudioManager.GetInstance().EnableBackgroundMusic(true);	
		obj.ScreenObject.SetActive( false );
	}

	private void FinishCurrentSequence()
	{
		DeactivateObject(m_initScreensSequence[m_currentScreen]);
		// Only advances while a next entry exists; after the last entry it leaves for the main
		// menu instead.
		if(m_currentScreen< (m_initScreensSequence.Length-1))
		{
			m_currentScreen++;
			ActivateObject(m_initScreensSequence[m_currentScreen]);
			if(m_currentScreen==1)
			{
				AudioManager.GetInstance().DisableRadio();
				AudioManager.GetInstance().DisableSFX();
				AudioManager.GetInstance().EnableBackgroundMusic(false);
			}
			// The timer is reset only when a new screen starts.
			m_timer=0f;
		}
		else
		{
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
			GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
		}
	}
}
