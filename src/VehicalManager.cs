/*
 * Setting Activate shows only the car numbered GameConstants.SelectedVehicle (1-based, so 2 picks
 * vehicals[1]) and sets its driving flag; PauseCurrentVehical then freezes that car's Rigidbody.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour {
	public Vehical[] vehicals;
	public Vehical currentVehical;
	
	public bool Activate{
		set {
			currentVehical=vehicals[GameConstants.SelectedVehicle-1];
			foreach(Vehical v in vehicals){
				v.gameObject.SetActive(v==currentVehical);
			}
			currentVehical.setVehicleActive(value);
		}
	}
	
	public void PauseCurrentVehical(){
		Rigidbody body=currentVehical.GetComponent<Rigidbody>();
		body.velocity=Vector3.zero;
		body.isKinematic=true;
	}
}
