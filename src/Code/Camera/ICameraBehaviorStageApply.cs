using UnityEngine;

public abstract partial class ICameraBehaviorStage
{
	// Each stage changes the camera's target position and rotation in turn.
	public abstract void ApplyStage(ref Vector3 cameraPos, ref Quaternion cameraRot);
}
