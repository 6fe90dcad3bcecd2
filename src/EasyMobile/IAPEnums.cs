/*
 * Lists in-app purchase product kinds, target stores, and Android store choices, including an
 * unspecified one.
 */
using UnityEngine;

namespace EasyMobile{
	public enum IAPProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum IAPStore
	{
		AmazonApps,
		AppleAppStore,
		GooglePlay,
		MacAppStore,
		SamsungApps,
		WindowsStore
	}


	public enum IAPAndroidStore
	{
		GooglePlay,
		AmazonAppStore,
		SamsungApps,
		NotSpecified
	}
}
