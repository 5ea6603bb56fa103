/*
 * Resets the time scale and the failure reason when the scene starts. It then forwards activation
 * to the vehicle manager, both at Start and whenever Activate is set.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {
	public VehicalManager vmgr;
	
	public bool gameIsPaued=false;
	
	private bool managerActive;
	
	public bool Activate{
		
		get{
			return managerActive;
		}
		set {
			managerActive=value;
			ActivateGP(managerActive);
		}
		
	}

	
	// Use this for initialization
	void Start () {
		// unset the pause mode when loaded.for debug
		Time.timeScale=1;
		GameManager.instance.levelFailedby=GameManager.LevelFailedReason.NotFailed;
		ActivateGP(true);
	}
	

	void ActivateGP(bool active)
	{
		if(active){
			vmgr.Activate=true;
		}
		else {
			vmgr.Activate=false;	
		}
	}
	
}
