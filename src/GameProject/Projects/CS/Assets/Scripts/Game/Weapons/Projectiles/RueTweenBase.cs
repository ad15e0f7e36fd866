/// <summary>
/// An empty plain class with no fields, methods or base type.
/// </summary>
public class RueTweenBase
{
}
