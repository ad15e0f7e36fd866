/// <summary>
/// A single value, Companion, numbered 0, which is also the default.
/// </summary>
public enum EPermanentCollectibleType
{
	Companion
}
