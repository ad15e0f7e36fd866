using UnityEngine;

// What the blob shadow asks the character.
public partial class BipedLocomotion
{
	// on the floor, as its CharacterController found it on its last move
	public bool Grounded
	{
		get
		{
			CharacterController controller = m_controller != null ? m_controller : GetComponent<CharacterController>();
			return controller != null && controller.isGrounded;
		}
	}

	// a grounded character keeps its shadow under it
	public bool ShouldUpdateShadow
	{
		get { return Grounded; }
	}
}
