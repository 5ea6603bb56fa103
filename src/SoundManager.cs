/*
 * Keeps the first instance alive across scene loads; any later one destroys its own object.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	
	void Awake()
	{
		if( instance==null)
		{
			instance=this;
			DontDestroyOnLoad(this);
		}
		else if(this!=instance)
			Destroy(this.gameObject);
	}
}
