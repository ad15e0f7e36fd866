/*
 * Component exposing a target Transform, with Unity Start and Update callbacks.
 */
using UnityEngine;

public class CameraCinematic : MonoBehaviour
{
	public Transform m_target;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
