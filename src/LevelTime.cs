/*
 * Counts timeLeft down each frame; at zero it clamps, disables itself and reports failure once.
 */
using UnityEngine;

public class LevelTime : MonoBehaviour {
	// seconds left to finish the level
	public float timeLeft=60f;
	public bool timeEnabled=true;
	public LevelManager levelManager;
	
	void Update () {
		if(!timeEnabled){
			return;
		}
		timeLeft-=Time.deltaTime;
		if(timeLeft<=0){
			timeLeft=0;
			timeEnabled=false;
			levelManager.levelFailed(this.gameObject);
		}
	}
}
