using UnityEngine;

public class WPN_Singletone<T> : MonoBehaviour where T: MonoBehaviour{

	private static T _instance;
	public static T instance
	{
		get
		{
			// A destroyed Unity object compares equal to null, so the lookup runs again after the
			// instance is destroyed.
			if (_instance == null) 
			{
				//It will be useful to cache T.  
				//It's more effecient to avoid to call GetComponent<T> multiple times.
				_instance = FindObjectOfType(typeof(T)) as T;
				
				// If none exists in the scene, reading instance creates a new GameObject named
				// after T.
				if (_instance == null) 
				{
					// if T is not on the Scene we create it:
					_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			
			return _instance;
		}
	}



	/// <summary>
	/// Unlike instance, this never searches or creates.
	/// </summary>
	public static bool HasInstance{
		get{
			if( _instance == null ) return false;

			return true;
		}
	}
}
