// Builds the scene in code, as its prefabs hold it.
using UnityEngine;

public static class LevelScene
{
	public static void Build()
	{
	}
}
