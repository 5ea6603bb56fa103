/*
 * Runs one level of play. Start collects the child objects as levels and activates the one for the
 * current level number. While enabled, it listens for Level's completion event. Completion records
 * progress and shows the success dialogue; failure records a reason and shows the fail dialogue.
 * Both stop the timer and pause the vehicle.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	// public variables
	public GameObject[] levels;
	public GameObject failDialouge;
	public GameObject SuccessDialouge;
	public LevelTime levelTime;
	public VehicalManager vmgr;
	public bool testMode=false;
	// private variables
	private GameObject currentLevel;
	public int testLevel=1;
	// MonoBehaviors Start:
	// Use this for initialization
	void Start () {
		Debug.Log("start called");
		// Replaces any inspector-assigned array with the children in hierarchy order, so child 0
		// is level 1.
		levels = new GameObject[this.transform.childCount];
		for(int i=0;i<levels.Length;i++){
			levels[i]=this.transform.GetChild(i).gameObject;
		}
		ActivateCurrentLevel();
	}
	
	void OnEnable(){
		Debug.Log("enabled called");
		// Paired with the unsubscribe in OnDisable, so a disabled manager receives no completions.
		Level.levelCompletedEvent += levelComplete; 
	}
	
	void ActivateCurrentLevel()
	{
		int levelNumber=GameManager.instance.Level;
		if(testMode){
				// override and pic child from the inspector
			levelNumber=testLevel;
		}
		Debug.Log("activating level number:"+levelNumber); 
		// Level numbers are one-based: level 3 activates the third child, levels[2].
		currentLevel=levels[levelNumber-1];
		currentLevel.SetActive(true);
	}
	
	
	void setArrow(){
	}
	
	void Update () {
	}
	
	void objectiveTriggerCallBack(GameObject obj){
		Debug.Log("LevelManager --> objectiveTriggerCallBack() - objective Name "+obj.name);
	}
	
	void ObjectiveCompletedCallBack(GameObject obj){
		Debug.Log("LevelManager --> ObjectiveCompletedCallBack() - objective Name "+obj.name);
	}
	
	public void levelComplete(GameObject obj){
		Debug.Log("LevelManager--> levelComplete");
		GameManager.instance.LevelCompleted();
		SuccessDialouge.SetActive(true);
		levelTime.timeEnabled=false;
		vmgr.PauseCurrentVehical();
		vmgr.currentVehical.gameObject.SetActive(false);   

	}
	
	public void levelFailed(GameObject obj){
		// The reason depends on which component the reporting object carries. If it has both,
		// Crashed overwrites TimeUp; if it has neither, the reason stays as it was.
		if(obj.GetComponent<LevelTime>()!=null && obj.GetComponent<LevelTime>().GetType().Name=="LevelTime"){
			Debug.Log("LevelFailed Because of Time over");
			GameManager.instance.levelFailedby=GameManager.LevelFailedReason.TimeUp;
		}
		if(obj.GetComponent<LevelFailIfCollidedWithTags>()!=null && obj.GetComponent<LevelFailIfCollidedWithTags>().GetType().Name=="LevelFailIfCollidedWithTags"){
			Debug.Log("LevelFailed Because of crash");
			GameManager.instance.levelFailedby=GameManager.LevelFailedReason.Crashed;
		}
		Debug.Log("LevelManager--> failed : by :"+obj.GetType().Name);
		failDialouge.SetActive(true);
		levelTime.timeEnabled=false;
		vmgr.currentVehical.setVehicleActive(false);
		vmgr.PauseCurrentVehical();
	}
	
	
	void OnDisable(){
		Level.levelCompletedEvent -= levelComplete; 
	}
	
	public GameObject getCurrentLevel()
	{
		return currentLevel;
	}

}
