    using UnityEngine;
using UnityEngine.UI;

public class HealthManager : MonoBehaviour {

	private int hitsLeft=10;
	public Image healthBar;
	public LevelManager levelManager;

    // Use this for initialization
    void Start ()
    {

    }
	// Update is called once per frame
	void Update () {
		ScaleBar();
	}
		
	void OnCollisionEnter (Collision C) {
		Debug.Log("OnCollisionEnter");
		// Only impacts faster than 2 count, and each one takes one of ten hits.
		if(C.relativeVelocity.magnitude>2){
			Handheld.Vibrate();
    		hitsLeft--;
			
			// The equality check fires levelFailed only on the tenth hit; later hits push the
			// counter below zero.
			if(hitsLeft==0){
				// game Over	
				levelManager.levelFailed(this.gameObject);
			}
		}
	}
	void ScaleBar(){
		// to scale down the size of the hd value
		if(healthBar!=null){
			healthBar.fillAmount=hitsLeft/10f;
		}
	}
}
