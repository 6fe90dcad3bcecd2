using EasyMobile;

/// <summary>
/// Shows the banner and the interstitial through the ad service.
/// </summary>
public class AdsCotroller {

	public static void ShowAdsbanner(){
		Advertising.ShowBannerAd (BannerAdPosition.Bottom);
	}

	public static void ShowAds(){
		Advertising.ShowInterstitialAd ();
	}
}
