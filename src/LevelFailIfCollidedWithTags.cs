/*
 * Reports a level failure to levelManager when anything tagged with one of tags collides.
 */
using UnityEngine;

public class LevelFailIfCollidedWithTags : MonoBehaviour {
	public string[] tags;
	public LevelManager levelManager;
	
	void OnCollisionEnter (Collision C) {
		if(System.Array.IndexOf(tags, C.gameObject.tag)>=0){
			levelManager.levelFailed(this.gameObject);
		}
	}
}
