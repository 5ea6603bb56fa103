/*
 * Each frame moves and turns this object toward the target by deltaTime times smoothFactor of the
 * remaining gap, so the motion eases out.
 */
using UnityEngine;

public class SmoothPosition : MonoBehaviour {

	public Transform targetPosition;
	public float smoothFactor=2f;

	// Update is called once per frame
	
	void Update () {
		transform.position=Vector3.Lerp(transform.position, targetPosition.position, Time.deltaTime*smoothFactor);
		transform.rotation=Quaternion.Slerp(transform.rotation, targetPosition.rotation, Time.deltaTime*smoothFactor);
	}	
}
