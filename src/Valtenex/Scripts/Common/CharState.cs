/// <summary>
/// An enum with no named members, so every value of it is unnamed.
/// </summary>
public enum CharState
{
}
