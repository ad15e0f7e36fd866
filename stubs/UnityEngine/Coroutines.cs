// Stands in for Unity's engine API: coroutines and what they yield (Coroutine, WaitForSeconds).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal float m_seconds;

		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	// A running coroutine: a stack of nested IEnumerators and the time the top one waits for.
	public sealed class Coroutine
	{
		Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal bool m_done;
		double m_waitUntil = double.MinValue;
		int m_frame;

		internal Coroutine(IEnumerator routine)
		{
			m_stack.Push(routine);
		}

		internal bool IsReady()
		{
			if (Time.frameCount <= m_frame)
				return false;
			return Engine.s_time + Engine.TimeEpsilon >= m_waitUntil;
		}

		// Runs until the next yield.
		internal void Advance()
		{
			m_waitUntil = double.MinValue;
			m_frame = Time.frameCount;
			while (m_stack.Count > 0)
			{
				IEnumerator top = m_stack.Peek();
				if (!top.MoveNext())
				{
					m_stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					m_stack.Push((IEnumerator)current);
					continue;
				}
				if (current is WaitForSeconds)
					m_waitUntil = Engine.s_time + ((WaitForSeconds)current).m_seconds;
				return;
			}
			m_done = true;
		}
	}
}
