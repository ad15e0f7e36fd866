/// <summary>
/// Holds only a nested serializable CoinConfiguration class, which itself has no members.
/// </summary>
public class CollectibleRules
{
	[System.Serializable]
	public class CoinConfiguration
	{
	}
}
