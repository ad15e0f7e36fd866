// Stands in for LeanTween's LeanTest: expectations and validation failures, logged (Debug.Log) when debug is on.
using UnityEngine;

public class LeanTest
{
	public static bool debug;

	public static void expect(bool didPass, string definition)
	{
		if (debug)
			Debug.Log("LeanTest " + (didPass ? "passed: " : "failed: ") + definition);
	}

	public static void validationFailure(string errorMessage)
	{
		if (debug)
			Debug.Log("LeanTest validation failure: " + errorMessage);
	}
}
