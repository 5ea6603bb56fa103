using UnityEngine;

public class Vehical : MonoBehaviour {
	// true while the player drives this car
	public bool vehicleActive;
	
	public void setVehicleActive(bool active){
		vehicleActive=active;
	}
}
