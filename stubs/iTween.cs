// Stands in for iTween (the tweening library): MoveBy, RotateBy and RotateAdd really move/rotate the target
// over the time given (an iTween component on it, linear, removed when done), Stop, Hash, and the camera
// fade (an object made once; with no screen there is nothing to fade).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static GameObject s_cameraFade;

	bool m_rotate;
	Vector3 m_amount;
	float m_time;
	float m_elapsed;
	float m_applied;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Adds amount to the position, in the target's own space.
	public static void MoveBy(GameObject target, Vector3 amount, float time) { Launch(target, false, amount, time); }

	// Rotates by amount whole turns (0.5 = 180 degrees) around the target's own axes.
	public static void RotateBy(GameObject target, Vector3 amount, float time) { Launch(target, true, amount * 360f, time); }

	// Rotates by amount degrees around the target's own axes.
	public static void RotateAdd(GameObject target, Vector3 amount, float time) { Launch(target, true, amount, time); }

	// Stops the tweens running on the target.
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.enabled = false;
			Destroy(tween);
		}
	}

	public static GameObject CameraFadeAdd(Texture2D texture)
	{
		if (s_cameraFade == null)
		{
			s_cameraFade = new GameObject("iTween Camera Fade");
			s_cameraFade.AddComponent<GUITexture>();
		}
		return s_cameraFade;
	}

	public static void CameraFadeTo(Hashtable args)
	{
	}

	static void Launch(GameObject target, bool rotate, Vector3 amount, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.m_rotate = rotate;
		tween.m_amount = amount;
		tween.m_time = time;
	}

	void Update()
	{
		m_elapsed += Time.deltaTime;
		float done = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
		Vector3 step = m_amount * (done - m_applied);
		m_applied = done;
		if (m_rotate)
			transform.Rotate(step);
		else
			transform.Translate(step);
		if (done >= 1f)
		{
			enabled = false;
			Destroy(this);
		}
	}
}
