// Stands in for LeanTween's LeanTest: expectations and validation failures, counted and kept, and logged
// (Debug.Log) when debug is on.
using System.Collections.Generic;
using UnityEngine;

public class LeanTest
{
	public static bool debug;
	public static int passes;
	public static int failures;
	public static List<string> failureMessages = new List<string>();

	public static void expect(bool didPass, string definition)
	{
		if (didPass)
			passes++;
		else
			Fail(definition);
		if (debug)
			Debug.Log("LeanTest " + (didPass ? "passed: " : "failed: ") + definition);
	}

	public static void validationFailure(string errorMessage)
	{
		Fail(errorMessage);
		if (debug)
			Debug.Log("LeanTest validation failure: " + errorMessage);
	}

	static void Fail(string message)
	{
		failures++;
		failureMessages.Add(message);
	}
}
