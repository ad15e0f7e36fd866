/*
 * Unity component that only exposes one public CharState field, m_currentState.
 */
using UnityEngine;

public class StateComponent : MonoBehaviour 
{
    public CharState m_currentState;
}
