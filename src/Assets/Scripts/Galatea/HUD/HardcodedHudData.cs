/*
 * Asset that holds the HUD material and an array of triangle indices.
 */
using UnityEngine;

public class HardcodedHudData : ScriptableObject
{
	public Material mat;
	public int[] tris;
}
