namespace Galatea.UI.Input
{
	// Which of the button layouts the game's controls use (0: the default one).
	public class UIControlMapping : MonoSingleton<UIControlMapping>
	{
		public int ButtonMapping;
	}
}
