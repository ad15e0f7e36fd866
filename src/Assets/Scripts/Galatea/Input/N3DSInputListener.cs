using UnityEngine;

public class N3DSInputListener : MonoSingleton<N3DSInputListener> {
	void Start() {
	}

	private static bool m_lastFrameWasTouching = false;
}
