using UnityEngine;

public static class CastExtension
{
	// The component as the given subclass (state.Cast<GPBState_Shooting>().Rate = ...).
	public static T Cast<T>( this Component component ) where T : Component
	{
		return (T)component;
	}
}
