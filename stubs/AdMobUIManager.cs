// Stand-in for the AdMobUIManager ads, which cannot be had here: it shows no ad and keeps what
// was asked, so a test can read it.
using UnityEngine;

public class AdMobUIManager : MonoBehaviour {
	public bool bannerHidden;
	public int interstitialsShown;

	public void HideBanner () { bannerHidden = true; }

	public void DisplayInterstitial () { interstitialsShown++; }
}
