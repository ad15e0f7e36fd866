using UnityEngine;

public abstract partial class Locomotion
{
	// A speed pushed on the character from outside (knock-backs, platforms); each locomotion applies it.
	public virtual void SetExternalSpeed (Vector3 speed)
	{
	}
}
