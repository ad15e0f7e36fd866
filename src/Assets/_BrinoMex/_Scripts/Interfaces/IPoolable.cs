/// <summary>
/// Pool hooks that assign the owning ObjectPool and react on creation and on release.
/// </summary>
public interface IPoolable
{
    void OnPoolCreate();
    void OnPoolRelease();
    void SetPool(ObjectPool pool);
}
