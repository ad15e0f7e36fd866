// Stands in for Unity's engine API: coroutines and what they yield (Coroutine, WaitForSeconds, WaitForEndOfFrame).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;

		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction
	{
	}

	// A running coroutine: a stack of nested IEnumerators and what the top one waits for.
	public sealed class Coroutine : YieldInstruction
	{
		Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal string m_methodName;
		internal bool m_done;
		double m_waitUntil = double.MinValue;
		bool m_waitEndOfFrame;
		Coroutine m_waitFor;
		int m_frame;

		internal Coroutine(IEnumerator routine, string methodName)
		{
			m_stack.Push(routine);
			m_methodName = methodName;
		}

		internal bool IsReady(bool endOfFrame)
		{
			if (m_waitEndOfFrame)
				return endOfFrame;
			if (endOfFrame || Time.frameCount <= m_frame)
				return false;
			if (m_waitFor != null)
				return m_waitFor.m_done;
			return Engine.s_time + Engine.TimeEpsilon >= m_waitUntil;
		}

		// Runs until the next yield.
		internal void Advance()
		{
			m_waitUntil = double.MinValue;
			m_waitEndOfFrame = false;
			m_waitFor = null;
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
				else if (current is WaitForEndOfFrame)
					m_waitEndOfFrame = true;
				else if (current is Coroutine && !((Coroutine)current).m_done)
					m_waitFor = (Coroutine)current;
				return;
			}
			m_done = true;
		}
	}
}
