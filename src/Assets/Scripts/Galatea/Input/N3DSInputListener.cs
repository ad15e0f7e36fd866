/*
 * Singleton input listener with an empty Start and a static flag for whether touch input was
 * present on the previous frame; being static, the flag is shared by every instance.
 */
using UnityEngine;

public partial class N3DSInputListener : MonoSingleton<N3DSInputListener> {
	void Start() {
	}

	private static bool m_lastFrameWasTouching = false;
}
