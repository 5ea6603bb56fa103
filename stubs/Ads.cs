// Stand-ins for the StartApp and AdMob SDKs: they show no ads and only record what was asked.
using UnityEngine;

namespace StartApp {
	public class StartAppWrapper {
		public static int splashes;
		public static void showSplash() => splashes++;
	}
}

public class AdmobBanner : MonoBehaviour {
	public static AdmobBanner instance;
	public bool showing;
	void Awake() => instance = this;
	public void show() => showing = true;
	public void hide() => showing = false;
}

public class AdmobInterstitial : MonoBehaviour {
	public static AdmobInterstitial instance;
	public bool loaded;
	public int shown;
	void Awake() => instance = this;
	public void requestInterstitial() => loaded = true;
	public void show() {
		if (loaded) { loaded = false; shown++; }
	}
}
