/// <summary>
/// An enum with one member, cs_prologue, naming a cut scene.
/// </summary>
public enum ECutScenes
{
	cs_prologue
}
