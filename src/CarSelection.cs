/*
 * Steps an index through the camera transforms, clamped at both ends, and points the smoothing
 * camera at the chosen one.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour {

	public SmoothPosition mainCamera;
	public GameObject[] vehicleObjects;
	public Transform[] carmeraTransform;
	
	int currentIndex=0;
	
	
	
    void OnEnable()
	{
		mainCamera.targetPosition=carmeraTransform[currentIndex];
	}
	
	
	public void left()
	{
		currentIndex--;
		if(currentIndex<0){
			currentIndex=0;
		}
		// The stored choice is one-based, so index 0 stores vehicle 1.
		GameConstants.SelectedVehicle=currentIndex+1;
		mainCamera.targetPosition=carmeraTransform[currentIndex];
	}
	public void right()
	{
		currentIndex++;
		if(currentIndex>=carmeraTransform.Length-1){
			currentIndex=carmeraTransform.Length-1;
		}
		GameConstants.SelectedVehicle=currentIndex+1;
		mainCamera.targetPosition=carmeraTransform[currentIndex];
	}
}
