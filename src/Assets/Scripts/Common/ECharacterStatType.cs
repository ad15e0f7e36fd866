/// <summary>
/// The two stat kinds a CharacterStat carries; only Health can defeat a character in UpdateAmount.
/// </summary>
public enum ECharacterStatType
{
	Health,
	Energy
}
