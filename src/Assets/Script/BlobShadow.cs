using UnityEngine;

public class BlobShadow : MonoBehaviour
{
	private const int c_frameDelay = 3;
	private UnityEngine.RaycastHit m_raycast;

	[SerializeField] private Material m_shadowMaterial;
	[SerializeField] private float m_maxDistance;
	[SerializeField] private LayerMask m_objectsProjectedMask;
	[SerializeField] public UnityEngine.GameObject m_decal;
	[HideInInspector] public bool UpdateShadow;
	private float m_decalHeight;
	private int m_frameCounter;

	private BipedLocomotion m_playerLocomotion;
	private bool m_wasGrounded;
	private bool m_floorFound;

	private UnityEngine.Transform m_transform;
	private UnityEngine.Renderer m_decalRenderer;

	private float m_maxScaleSqrMagnitude;

	void Awake() {
		m_playerLocomotion = GetComponent<BipedLocomotion>();
		m_transform = transform;
		WorldEvents.AddListener( WorldEvents.OnToggleShadows, delegate { UpdateShadow = !UpdateShadow; } );

		m_decalRenderer = m_decal.renderer;
		m_decalRenderer.material = m_shadowMaterial;

		Vector3 decalScale = m_decalRenderer.bounds.size;
		decalScale.y = 0;
		m_maxScaleSqrMagnitude = ( new Vector3( decalScale.x, decalScale.y, decalScale.z ) ).sqrMagnitude;
	}

	private void LateUpdate() {
		if ( m_playerLocomotion.ShouldUpdateShadow || m_wasGrounded != m_playerLocomotion.Grounded || !m_floorFound ) {
			UpdateShadowState();
		}
	}

	private void UpdateShadowState() {
		if ( UpdateShadow ) {
			if ( m_playerLocomotion && m_playerLocomotion.Grounded ) {
				if ( Physics.Raycast( m_transform.position, -Vector3.up, out m_raycast, m_maxDistance, m_objectsProjectedMask ) ) {
					m_decal.SetActive( true );
					m_decalHeight = m_decalRenderer.bounds.max.y - m_transform.position.y + 0.1f;
					m_floorFound = true;
					
					// This will be true if the decal came from the air and now it's in the ground
					if ( !m_wasGrounded ) {
						// I use the distance as magnitude to mark the scale for the decal due to the fact that it has square shape, so is not required
						// to get the real distance to the ground.
						m_decal.transform.localScale *= Mathf.Clamp( ( (m_transform.position - m_raycast.point).sqrMagnitude / m_maxScaleSqrMagnitude), 0.4f, 2f );
					} else {
						// Restore to the default scale in progressive way
						m_decal.transform.localScale = Vector3.Lerp( m_decal.transform.localScale, new Vector3( 1f, 1f, 1f ), ( 5.0f * Time.deltaTime ) );
					}
					
					AdjustAngle( m_raycast.normal );
					
					// Setting position
					m_decal.transform.position = m_raycast.point;
					m_decal.transform.Translate(0, m_decalHeight, 0);
				} else { // If we are no longer touching the ground, meaning we are in the air, disable rendering
					m_floorFound = false;
					HideShadow();
				}
			} else {
				HideShadow();
			}
			
			m_wasGrounded = m_playerLocomotion.Grounded;
		} else {
			HideShadow();
		}

	}

	public void AdjustAngle( Vector3 Normal ) {
		m_decal.transform.forward = Normal;
		m_decal.transform.rotation *= Quaternion.Euler( 90f, 0f, 0f );
	}
	
	public void ForceUpdateShadow() {
		UpdateShadowState();
	}
	
	public void HideShadow() {
		if ( m_decal.activeSelf ) {
			m_decal.SetActive( false );
		}
		
		m_floorFound = false;
	}
}
