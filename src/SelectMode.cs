using UnityEngine;

public class SelectMode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// mode comes from UI buttons: 1 free, 2 stunt, 3 waypoint. Any other value leaves the mode
	/// unchanged.
	/// </summary>
	public void SelectGameMode(int mode)
	{
		switch(mode){
			case 1:
				GameManager.instance.gameMode=GameManager.GameModes.free_mode;
				break; 
			case 2:
				GameManager.instance.gameMode=GameManager.GameModes.stunt_mode;
				break;
			case 3:
				GameManager.instance.gameMode=GameManager.GameModes.waypoint_mode;
				break;
			default:
				break;
		}
	}
}
