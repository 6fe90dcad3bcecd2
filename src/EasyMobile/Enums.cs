/*
 * Defines the option sets for ad networks, ad formats, banner placement, clip scaling and the
 * saved-game read source.
 */
using UnityEngine;
namespace EasyMobile
{
	#pragma warning disable 01591 // Missing XML comments
	public enum AdNetwork
	{
		None,

		AdColony,

		AdMob,

		Chartboost,

		Heyzap,

		UnityAds
	}

	public enum AdType
	{
		Banner,
		Interstitial,
		Rewarded
	}

	/// <summary>
	/// The explicit values match the AdNetwork ordinals of the same names, AdMob 2 and Heyzap 4.
	/// </summary>
	public enum BannerAdNetwork
	{
		None = 0,

		AdMob = 2,

		Heyzap = 4
	}

	public enum BannerAdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public enum ClipPlayerScaleMode
	{
		None,
		AutoHeight,
		AutoWidth
	}

	public enum GPGSSavedGameDataSource
	{
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}
}
