// Stands in for NGUI: UIButton (the state it shows), UIButtonKeys (its key-selection state) and
// UIKeyNavigation (whether the keys may move onto it).
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public enum State
	{
		Normal,
		Disabled
	}

	public State animationState = State.Normal;
}

public class UIButtonKeys : MonoBehaviour
{
	public bool selectedState;
}

public class UIKeyNavigation : MonoBehaviour
{
	public bool m_bActive = true;
}
