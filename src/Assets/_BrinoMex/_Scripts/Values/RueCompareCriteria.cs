/// <summary>
/// Comparison operators as enum values, covering greater, less, equality and inequality checks.
/// </summary>
public enum RueCompareCriteria
{
    GreaterThan,
    LessThan,
    EqualOrGreaterThan,
    EqualOrLessThan,
    Equal,
    NotEqual
}
