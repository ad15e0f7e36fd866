using UnityEngine;

//----------------------
// All this script should do is make the player act like he is standing on the moving platform
//----------------------
public class StickyPlayer : MonoBehaviour
{
    const string MovPlat = "MovingPlatform";
    public Transform m_transform;
    public LayerMask m_whatsMovingPlatform;
    public BipedLocomotion m_locomotion;
    float m_savedGravity;
    private void OnEnable()
    {
        
    }
}
