using UnityEngine;

// A scene object that can be put back as it was (checkpoints, retries). It keeps the transform it
// started with.
public class Restorable : MonoBehaviour
{
	public class OriginalTransform
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale;
	}

	protected OriginalTransform m_originalTransform;

	private void Start()
	{
		if( m_originalTransform == null )
		{
			m_originalTransform = new OriginalTransform();
			m_originalTransform.position = transform.position;
			m_originalTransform.rotation = transform.rotation;
			m_originalTransform.localScale = transform.localScale;
		}
	}

	public virtual void Restore()
	{
	}

	public virtual void PlayBack()
	{
	}
}
