using UnityEngine;

// The main menu's confirmation screen about the saved game data: shows its message on its label.
public class ConfigurationGameDataMM : UIScreen
{
	public UILabel m_messageLabel;
	public string m_messageString;

	void Update()
	{
		m_messageLabel.text = m_messageString;
	}
}
