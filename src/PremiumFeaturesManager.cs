using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using EasyMobile;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games;
using Com.Google.Android.Gms.Games.Stats;



using UnityEngine.UI;

/// <summary>
/// This is the main script to showcase the usages of premium features
/// </summary>
public class PremiumFeaturesManager : MonoBehaviour 
{
	/// <summary>
	/// Check this to enable premium features
	/// </summary>
	[Header("Check to enable premium features (require EasyMobile plugin)")]
	public bool enablePremiumFeatures = true;

	/// <summary>
	/// The singleton instance
	/// </summary>
	public static PremiumFeaturesManager Instance { get; private set; }

	/// <summary>
	/// Keeps only the first instance alive across scene loads; any later copy destroys its own
	/// GameObject, so the survivor keeps its settings.
	/// </summary>
	void Awake()
	{
		// Maintain singleton instance
		if (Instance)
			Destroy(gameObject);
		else
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}


}
