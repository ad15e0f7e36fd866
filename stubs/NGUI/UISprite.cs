// Stands in for NGUI: UISprite (the atlas sprite's name and its fill amount; nothing is drawn).
public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1f;
}
