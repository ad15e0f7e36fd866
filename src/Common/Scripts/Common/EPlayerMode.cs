/// <summary>
/// Two values, Human as 0 and SuperHero as 1.
/// </summary>
public enum EPlayerMode
{
	Human,
	SuperHero
}
