// Builds the scene in code, as its prefabs hold it.
using UnityEngine;

public static class FrontEndScene
{
	public static void Create()
	{
	}
}
