// Names of the project's tags and layers.
public static class Constants
{
	public static class TagNames
	{
		public const string PLAYER = "Player";
		public const string BREAK_BARRIER = "BreakBarrier";
	}

	public static class LayerNames
	{
		public const string WORLD_TILE = "WorldTile";
		public const string WEAPON = "Weapon";
	}
}
