/*
 * Keeps one sound controller alive across scene loads; Awake destroys any later copy before that
 * copy can register itself.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	static BgSoundController instance = null;

	public static BgSoundController Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		if (instance != null && instance != this) 
		{
			
			Destroy( gameObject);
			return;
		}
		instance = this;
		
		DontDestroyOnLoad (gameObject);
		
		Debug.Log ("ON AWAKE SOUND CONTROLER");
		
		
	}
}
