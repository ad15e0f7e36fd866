// Stands in for Unity's engine API: Animation, AnimationState, AnimationClip and Animator (no curves are
// sampled: a state plays from Play/CrossFade until its clip's length has passed on Time.time, or Stop).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		float m_length;

		// Host side: the length is set where the clip is made (there is no curve data to measure).
		public float length
		{
			get { return m_length; }
			set { m_length = value; }
		}
	}

	public class AnimationState
	{
		internal float m_startTime = -1f;

		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
		}

		public AnimationClip clip { get; private set; }
		public string name { get; private set; }

		internal bool playing { get { return m_startTime >= 0f && Time.time - m_startTime < clip.length; } }
	}

	public class Animation : Behaviour
	{
		List<AnimationState> m_states = new List<AnimationState>();

		// The default clip, played by Play().
		public AnimationClip clip;

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in m_states)
					if (s.name == name)
						return s;
				return null;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState old = this[newName];
			if (old != null)
				m_states.Remove(old);
			m_states.Add(new AnimationState(clip, newName));
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in m_states)
					if (s.playing)
						return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.playing;
		}

		public bool Play()
		{
			if (clip == null)
				return false;
			if (this[clip.name] == null)
				AddClip(clip, clip.name);
			return Play(clip.name);
		}

		// Plays that state (going on if it already plays) and stops the others.
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
				return false;
			foreach (AnimationState s in m_states)
				if (s != state)
					s.m_startTime = -1f;
			if (!state.playing)
				state.m_startTime = Time.time;
			return true;
		}

		// No blending here: the state plays at once, as Play.
		public void CrossFade(string animation) { Play(animation); }

		public void Stop()
		{
			foreach (AnimationState s in m_states)
				s.m_startTime = -1f;
		}

		internal override void ResetRuntimeState()
		{
			base.ResetRuntimeState();
			List<AnimationState> states = new List<AnimationState>();
			foreach (AnimationState s in m_states)
				states.Add(new AnimationState(s.clip, s.name));
			m_states = states;
		}
	}

	public class Animator : Behaviour
	{
	}
}
