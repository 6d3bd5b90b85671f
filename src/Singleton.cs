using UnityEngine;

/// <summary>
/// Base of the game's singletons: one persistent copy, the scene's or one made on first use.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	static T _instance = null;
	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				// Reuses a scene instance if there is one. Otherwise it creates a persistent
				// object, whose Awake runs inside AddComponent.
				_instance = FindObjectOfType(typeof(T)) as T;
				if (_instance == null)
				{
					GameObject singleton = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(singleton);
					_instance = singleton.AddComponent<T>();
				}
			}

			return _instance;
		}
	}

	protected void Awake()
	{
		if (_instance == null)
		{
			_instance = this as T;
			DontDestroyOnLoad(gameObject);
			Init();
		}
		else if (this != _instance)
		{
			// Copies from reloaded scenes destroy themselves and leave the first instance in place.
			Destroy(gameObject);
		}
	}

	protected virtual void Init() {
	}
}
