/// <summary>
/// An empty plain class, not a component, declaring no members at all.
/// </summary>
public class PeripheralControlNotifier
{
}
