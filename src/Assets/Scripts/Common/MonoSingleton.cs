using UnityEngine;

// The one instance of a manager component: the live one in the scene, or a new object holding it
// when the scene has none. Awake registers the instance; subclasses initialize in OnAwake.
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
	private static T m_instance;

	public static T Instance
	{
		get
		{
			if( m_instance == null )
			{
				m_instance = (T)FindObjectOfType( typeof( T ) );
			}
			if( m_instance == null )
			{
				new GameObject( typeof( T ).Name ).AddComponent<T>();
			}
			return m_instance;
		}
	}

	protected void Awake()
	{
		m_instance = (T)this;
		OnAwake();
	}

	protected virtual void OnAwake()
	{
	}
}
