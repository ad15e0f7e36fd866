/// <summary>
/// An empty plain class holding no data fields and no methods.
/// </summary>
public class InputData
{
}
