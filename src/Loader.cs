/*
 * On Awake, instantiates the prefab for each manager or ad component whose singleton reports no
 * instance, then loads the ad network.
 */
using UnityEngine;

public class Loader : MonoBehaviour {

    public GameObject gameManager;
	public GameObject soundManager;
	public GameObject AdmobBanner_;
	public GameObject AdmobInterstitial_;
    
    #region MonoBehaviour callbacks
    
    void Awake()
    {
        if(GameManager.instance == null)
        {
            Instantiate(gameManager);	
        }
		if(SoundManager.instance == null)
        {
            Instantiate(soundManager);	
        }
		if(AdmobBanner.instance == null)
        {
            Instantiate(AdmobBanner_);	
        }
		if(AdmobInterstitial.instance == null)
        {
            Instantiate(AdmobInterstitial_);	
        }
		AdNetwork.loadAdNetwork();
    }
    #endregion
}
