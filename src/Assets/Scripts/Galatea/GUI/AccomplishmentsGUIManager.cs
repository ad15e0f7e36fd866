/*
 * Shows the list of achievements. Start fills each grid cell's Title, Description and Icon from
 * SPAConfig.AchievementTable and ScoreManager's unlock state, and counts unlocked entries to
 * decide whether the arrows are shown. Update moves a selection index with Left and Right, shifts
 * the grid by one cell height per step, and copies the selected cell's texts, sprite and colour
 * into the detail widgets. A cell matches the index by its position among the grid's children.
 */
using UnityEngine;

public class AccomplishmentsGUIManager : UIScreen
{
	private const string c_titleKey = "Name";
	private const string c_DescKey = "Desc";

	public UISprite m_achievementIconSprite;
	public UILabel m_achievementTitleLabel;
	public UILabel m_achievementDescriptionLabel;
	public UILabel m_achievementCounterLabel;
	public GameObject m_grid;
	public GameObject m_leftArrow;
	public GameObject m_rightArrow;

	private int m_currentIndex;
	private int m_cellHeight;

	// Use this for initialization
	void Start ()
	{
		int achievementIndex = 0;
		int unlockAchievements = 0;
		foreach( Transform child in m_grid.transform )
		{
			// A cell's AccomplishmentGUIConfig gives its row in the table, so grid order does not
			// have to match table order.
			string achievementID = SPAConfig.AchievementTable[ child.GetComponent<AccomplishmentGUIConfig>().m_achievementIndex ].Id;
			if( ScoreManager.Instance.IsAchievementUnlocked( achievementID ) )
			{
				// Localization keys are the achievement Id with "Name" or "Desc" appended.
				string achievementLocalizationTitleKey = achievementID + c_titleKey;
				child.transform.FindChild( "Title" ).GetComponent<UILabel>().text = GalateaSceneManager.Instance.GetFromLocalization( achievementLocalizationTitleKey );

				string achievementLocalizationDescKey = achievementID + c_DescKey;
				child.transform.FindChild( "Description" ).GetComponent<UILabel>().text = GalateaSceneManager.Instance.GetFromLocalization( achievementLocalizationDescKey );

				string achievementSpriteName = SPAConfig.AchievementTable[ child.GetComponent<AccomplishmentGUIConfig>().m_achievementIndex ].m_spriteAchvString;
				child.transform.FindChild( "Icon" ).GetComponent<UISprite>().spriteName = achievementSpriteName;

				child.transform.FindChild( "Icon" ).GetComponent<UISprite>().color = Color.white;
				// An unlocked achievement whose sprite is still "LockedAchievement" or
				// "MedalPlaceholder" is tinted black, the same as a locked one.
				if( child.transform.FindChild( "Icon" ).GetComponent<UISprite>().spriteName == "LockedAchievement" || child.transform.FindChild( "Icon" ).GetComponent<UISprite>().spriteName == "MedalPlaceholder" ) {
					child.transform.FindChild( "Icon" ).GetComponent<UISprite>().color = Color.black;
				}

				unlockAchievements++;
			}
			else
			{
				// Locked cells get empty title and description, the locked sprite and a black
				// tint.
				child.transform.FindChild( "Title" ).GetComponent<UILabel>().text = "";
				child.transform.FindChild( "Description" ).GetComponent<UILabel>().text = ""; 
				child.transform.FindChild( "Icon" ).GetComponent<UISprite>().spriteName = "LockedAchievement";
				child.transform.FindChild( "Icon" ).GetComponent<UISprite>().color = Color.black;
			}
			// Fills the detail panel for the starting selection, which is index 0.
			if( achievementIndex == m_currentIndex )
			{
				m_achievementCounterLabel.text = "" + ( m_currentIndex + 1 ) + " / " + GalateaSceneManager.Instance.GetFromLocalization( "Accomplishments_TotalAchievements" );
				m_achievementTitleLabel.text = child.transform.FindChild( "Title" ).GetComponent<UILabel>().text;
				m_achievementDescriptionLabel.text = child.transform.FindChild( "Description" ).GetComponent<UILabel>().text; 
				m_achievementIconSprite.spriteName = child.transform.FindChild( "Icon" ).GetComponent<UISprite>().spriteName;
				m_achievementIconSprite.color = child.transform.FindChild( "Icon" ).GetComponent<UISprite>().color;
			}
			achievementIndex++;
		}

		// we check whether we should show the arrows or not
		if( unlockAchievements < 2 ){
			m_leftArrow.SetActive( false );
			m_rightArrow.SetActive( false );
		}

		// This cell height is the step used when scrolling in Update.
		m_cellHeight = (int)m_grid.GetComponent<UIGrid>().cellHeight;
	}

	void Update()
	{
		if( m_inputListener.IsButtonHeld( Galatea.Input.Button.Left, true ) )
		{
			if( m_currentIndex > 0 )
			{
				m_currentIndex--;
				// Left raises the grid's local y by one cell height; Right lowers it by the same
				// amount.
				m_grid.transform.localPosition += new Vector3( 0, m_cellHeight, 0 );
			}
		}

		if( m_inputListener.IsButtonHeld( Galatea.Input.Button.Right, true ) )
		{
			// The upper limit of the index comes from the table length, not from the grid's child
			// count.
			if( m_currentIndex <  SPAConfig.AchievementTable. Length - 1 )
			{
				m_currentIndex++;
				m_grid.transform.localPosition += new Vector3( 0, -m_cellHeight, 0 );
			}
		}

		int achievementIndex = 0;
		// Runs every frame and walks the children to find the one at the selected index.
		foreach( Transform child in m_grid.transform )
		{
			if( achievementIndex == m_currentIndex )
			{
				m_achievementCounterLabel.text = "" + ( m_currentIndex + 1 ) + " / " + GalateaSceneManager.Instance.GetFromLocalization( "Accomplishments_TotalAchievements" );
				m_achievementTitleLabel.text = child.transform.FindChild( "Title" ).GetComponent<UILabel>().text;
				m_achievementDescriptionLabel.text = child.transform.FindChild( "Description" ).GetComponent<UILabel>().text; 
				m_achievementIconSprite.spriteName = child.transform.FindChild( "Icon" ).GetComponent<UISprite>().spriteName;
				m_achievementIconSprite.color = child.transform.FindChild( "Icon" ).GetComponent<UISprite>().color;
			}
			achievementIndex++;
		}
	}
}
