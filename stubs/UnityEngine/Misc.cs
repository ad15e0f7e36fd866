// Stands in for Unity's engine API: types the scripts only declare (AssetBundle, GUITexture, TouchPhase).
namespace UnityEngine
{
	public class AssetBundle : Object
	{
	}

	public class GUITexture : Behaviour
	{
	}

	public enum TouchPhase
	{
	}
}
