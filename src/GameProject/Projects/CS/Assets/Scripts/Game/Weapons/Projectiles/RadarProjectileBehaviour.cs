using UnityEngine;

public class RadarProjectileBehaviour : MonoBehaviour
{
    public RadarProjectileBehaviour()
    {
    }
     Transform Pos;
    public float Radius;
    public float Damage;
    public LayerMask Mask;
    public float Speed;
    public GameObject DamageDealer;
    public DamageSource SourceType;
	// Use this for initialization
	void OnEnable()
	{
        
	}
	
	// Update is called once per frame
	void Update()
	{
        
	}
}
