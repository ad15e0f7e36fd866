/// <summary>
/// Reports whether a MonoBehaviour instance is the singleton object.
/// </summary>
interface ISingletonMonoBehaviour
{
    bool isSingletonObject { get; }
}
