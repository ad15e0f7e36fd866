// Stands in for NGUI: UILabel (the text shown).
public class UILabel : UIWidget
{
	public string text = "";
}
