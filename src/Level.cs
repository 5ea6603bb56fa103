using UnityEngine;

public class Level : MonoBehaviour {
	public delegate void LevelCompleted(GameObject level);
	public static event LevelCompleted levelCompletedEvent;
	
	// the car reached this level's finish
	void OnTriggerEnter(Collider other){
		if(levelCompletedEvent!=null){
			levelCompletedEvent(this.gameObject);
		}
	}
}
