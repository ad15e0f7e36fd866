using UnityEngine;

[System.Serializable]
public class EffectConfiguration {
	public string m_effectPoolName;
}

// An effect of a pool: whether it is free to be used, and how long it plays.
public class FXObject : MonoBehaviour {
	public bool Free;
	public float Timer;
}
