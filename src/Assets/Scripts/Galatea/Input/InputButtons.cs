namespace Galatea.Input
{
	// The game's buttons and axes; each reads the engine's input of the same name.
	public enum Button
	{
		Select,
		Pause,
		Back,
		Cancel,
		Action,
		Jump,
		Left,
		Right,
		Down
	}

	public enum Axis
	{
		DPADVertial
	}
}
