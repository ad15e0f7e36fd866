/// <summary>
/// A single value, Growth, numbered 0, which is the enum's default.
/// </summary>
public enum ECollectibleType
{
	Growth
}
