/*
 * When enabled, sends the smoothing camera toward the menu camera transform.
 */
using UnityEngine;

public class MMScript : MonoBehaviour {

	public SmoothPosition cameraPosition;
	
	public Transform mmCameraPos;
	
	
	void OnEnable () {
		
		cameraPosition.targetPosition=mmCameraPos;
	}
}
