/// <summary>
/// A single value, GoldDubloon, numbered 0; the enum has no others.
/// </summary>
public enum ECoinType
{
	GoldDubloon
}
