/*
 * Starts the ad SDKs, restores normal time and resets saved race flags when the scene loads, then
 * animates a fill image that loops as a loading indicator.
 */
using UnityEngine;
using UnityEngine.UI;

public class imageColor : MonoBehaviour {
	public Image FillImage;
	public GameObject image;
	public  float timeme;
	public GameObject images;
	/// <summary>
	/// Static, so it keeps its count across scene loads; it is copied to "wincounter" in Awake and
	/// every frame.
	/// </summary>
	public static int WinCounter = 0;
	void  Awake ()
	{

		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		AppLovin.HasPreloadedInterstitial();
		Time.timeScale = 1f;
		timeme = 0f;
		PlayerPrefs.SetString("EnemyAICar","Yes");
		PlayerPrefs.SetString("EnemyAICar2","Yes");
		PlayerPrefs.SetString("EnemyAICar3","Yes");
		PlayerPrefs.SetString("EnemyAICar4","Yes");
		PlayerPrefs.SetString("EnemyAICar5","Yes");
		PlayerPrefs.SetString("EnemyAICar6","Yes");
		PlayerPrefs.SetInt("once",0);
		PlayerPrefs.SetInt("wincounter",WinCounter);
	}
	void  Start ()
	{
		image.SetActive (false);
		images.SetActive (false);
		FillImage.fillAmount = 0;

	}

	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt("wincounter",WinCounter);
		timeme += Time.deltaTime;
		// After one second the images appear and the fill grows 0.6 per second, wrapping to 0 at
		// 0.98, about every 1.6 seconds.
		if (timeme >= 1) {
			image.SetActive (true);
			images.SetActive (true);
			FillImage.fillAmount += 0.6f * Time.deltaTime;
		}
		if (FillImage.fillAmount >= 0.98f) {
			FillImage.fillAmount = 0f;
		}
	}
}
