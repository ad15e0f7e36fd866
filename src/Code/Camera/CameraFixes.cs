/*
 * Camera stage whose ApplyStage receives the target position and rotation by ref, so it can adjust
 * them in place.
 */
using UnityEngine;

public class CameraFixes : ICameraBehaviorStage
{
	public override void ApplyStage(ref Vector3 targetPosition, ref Quaternion targetRotation)
	{
	}
}
