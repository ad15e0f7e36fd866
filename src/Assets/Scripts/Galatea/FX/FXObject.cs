using UnityEngine;

[System.Serializable]
public class EffectConfiguration {
	public string m_effectPoolName;
}
