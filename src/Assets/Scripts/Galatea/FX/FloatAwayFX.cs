/*
 * Plays a float-away effect for a defeated enemy model. Each PlayFX overload copies the enemy's
 * mesh and material onto one of two local models, skinned or static, and turns the other model
 * off. StartAnimation then uses iTween to raise the bubble by the given height and to rotate both
 * the bubble and the enemy model over m_animTime. When the object is disabled, its tweens are
 * stopped and the bubble's rotation and local position are reset, so the next play starts from
 * rest.
 */
using UnityEngine;

public class FloatAwayFX : MonoBehaviour {
	[SerializeField] private float m_animTime;
	[SerializeField] private GameObject m_bubbleModel;
	[SerializeField] private GameObject m_enemyModel;
	[SerializeField] private GameObject m_skinnedEnemyModel;

	private Transform m_transform;
	private SkinnedMeshRenderer m_enemySkinnedRenderer;
	private MeshRenderer m_enemyMeshRenderer;
	private MeshFilter m_enemyMeshFilter;
	
	void Awake() {
		m_transform = transform;
	}

	public void PlayFX(SkinnedMeshRenderer rend, float height) {
		gameObject.SetActive( true );

		m_enemySkinnedRenderer = m_skinnedEnemyModel.GetComponent<SkinnedMeshRenderer>();
		m_enemySkinnedRenderer.material = rend.material;
		m_enemySkinnedRenderer.sharedMesh = rend.sharedMesh;

		m_enemyModel.SetActive( false );
		// Only the skinned copy is active for a skinned source.
		m_skinnedEnemyModel.SetActive( true );
		StartAnimation( height );
	}
	
	public void PlayFX(MeshRenderer rend, MeshFilter filter, float height) {
		gameObject.SetActive( true );
		
		m_enemyMeshFilter = m_enemyModel.GetComponent<MeshFilter>();
		m_enemyMeshFilter.mesh = filter.mesh;

		m_enemyMeshRenderer = m_enemyModel.GetComponent<MeshRenderer>();
		m_enemyMeshRenderer.material = rend.material;

		m_enemyModel.SetActive( true );
		// Only the static-mesh copy is active for a MeshRenderer source.
		m_skinnedEnemyModel.SetActive( false );
		StartAnimation( height );
	}

	private void StartAnimation(float height) {
		iTween.MoveBy( m_bubbleModel, new Vector3( 0, height, 0 ), m_animTime );
		iTween.RotateBy( m_bubbleModel, new Vector3( 0, 0.15f, 0 ), m_animTime );
		iTween.RotateAdd( m_enemyModel, new Vector3( 0, 0.15f, 0 ), m_animTime ); 
	}
	
	public void OnComplete() {
		// Deactivating the object also triggers OnDisable, which resets the bubble.
		gameObject.SetActive( false );
	}

	void OnDisable() {
		iTween.Stop(gameObject);
		m_bubbleModel.transform.eulerAngles = new Vector3( 0, 0, 0 );
		// The bubble is put back at its local origin so the next MoveBy starts from zero height.
		m_bubbleModel.transform.localPosition = new Vector3( 0, 0, 0 );
	}
}
