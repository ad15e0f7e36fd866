/*
 * Destroys its own GameObject once Update has accumulated Duration seconds, and each OnEnable
 * restarts the count.
 */
using UnityEngine;

public class GPBShotBehaviour : MonoBehaviour {

	public float Duration;
	public float ElapsedTime;

	void OnEnable()
	{
		ElapsedTime = 0.0f;
	}

	void Update()
	{
		// A Duration of zero or less disables the timer, so this code never destroys the object.
		if(Duration > 0.0f)
		{
			ElapsedTime += Time.deltaTime;
			if(ElapsedTime >= Duration)
				Destroy(gameObject);
		}
	}
}
