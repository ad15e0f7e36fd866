/*
 * Singleton holding two debug labels with an update counter, plus fields for an update interval,
 * accumulated time and frame count.
 */
using UnityEngine;

public class DebugStatsManager : MonoSingleton<DebugStatsManager> {
	[System.Serializable]
	public class DebugStats {
		public UILabel m_left;
		public UILabel m_right;
		
		internal int m_updateCount;
	}

	private float m_updateInterval;
	private float m_accumulatedTime;
	private int m_frames;

	[SerializeField] private DebugStats m_debugStats;
}
