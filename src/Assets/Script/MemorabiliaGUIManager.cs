using UnityEngine;
using System.Linq;
using Galatea.Input;

public class MemorabiliaGUIManager : UIScreen 
{
	public int m_cellWidth;
	public UnityEngine.GameObject m_grid;
	public UILabel m_memorabiliaAmount;
	public UILabel m_memorabiliaName;
	
	private int m_currentIndex;
	public GameObject m_leftArrow;
	public GameObject m_rightArrow;
	
	// Use this for initialization
	void Start () 
	{
		foreach( Transform child in m_grid.transform )
		{
			if( ScoreManager.Instance.IsMemorabiliaUnlocked( child.GetComponent<MemorabiliaSelector>().m_memorabiliaLocalizationKey ) )
			{
				child.GetComponent<MemorabiliaSelector>().ShowUnlocked();
			}
			else
			{
				child.GetComponent<MemorabiliaSelector>().ShowLocked();
			}
		}

		if( m_grid.transform.GetChildCount() < 2 )
		{
			m_leftArrow.SetActive( false );
			m_rightArrow.SetActive( false );
		}
	}

	void Update () 
	{
	#if UNITY_ANDROID
		if(AndroidPlatform.IsBackKeyPadPressed() || m_inputListener.IsButtonHeld( Button.Select , true)
		                       || m_inputListener.IsButtonHeld( Button.Cancel )){
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		}
	#endif

		if(m_inputListener.IsButtonHeld( Button.Right, true ))
		{
			if( m_currentIndex < ( m_grid.transform.GetChildCount() - 1 ) )
			{
				m_currentIndex++;
				m_grid.transform.localPosition += new Vector3( -m_cellWidth, 0, 0 );
			}
		}
		else if(m_inputListener.IsButtonHeld( Button.Left, true ))
		{
			if( m_currentIndex > 0 )
			{
				m_currentIndex--;
				m_grid.transform.localPosition += new Vector3( m_cellWidth, 0, 0 );
			}
		}

		int mementosIndex = 0;
		foreach( Transform child in m_grid.transform )
		{
			if( mementosIndex == m_currentIndex )
			{
				m_memorabiliaAmount.text = "" + ( m_currentIndex + 1 ) + " / " + GalateaSceneManager.Instance.GetFromLocalization( "Memorabilia_TotalIDs" );
				string temp = GalateaSceneManager.Instance.GetFromLocalization( child.GetComponent<MemorabiliaSelector>().m_memorabiliaLocalizationKey );
				if(temp!="")
					{
						m_memorabiliaName.text = temp;
					}


			}
			mementosIndex++;
		}
	}
}
