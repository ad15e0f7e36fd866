/// <summary>
/// Exposes one update method, DoUpdate, for an outside caller to invoke.
/// </summary>
public interface IUpdateable
{
    void DoUpdate();
}
