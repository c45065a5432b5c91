/*
 * Shows a Unity Ads advertisement from this button. Start initializes the service and polls every
 * half second until an ad is ready, and only then sets flag a to 1. Each click shows the ad, adds
 * to "_YINBI" only if a is 1, then loads scene 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class ADS : MonoBehaviour
{
	public int a;
	string gameId;
	bool enableTestMode = false;
	Button button;

	private void Awake()
	{
		gameId = "YOUR_UNITY_ADS_GAME_ID";
		button = GetComponent<Button>();
	}

	private void OnEnable()
	{
		// Clearing listeners first keeps repeated enables from stacking duplicate click handlers.
		button.onClick.RemoveAllListeners();
		button.onClick.AddListener(OnShowUnityAdsButtonClick);
	}

	IEnumerator Start()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(gameId, enableTestMode);
		}
		while (!Advertisement.isInitialized || !Advertisement.IsReady())
		{
			GameObject.Find("Canvas/ButtonADS/TextADS").GetComponent<Text>().text = "广告正在加载...";
			a = 0;
			yield return new WaitForSeconds(0.5f);
		}
		GameObject.Find("Canvas/ButtonADS/TextADS").GetComponent<Text>().text = "点击获取硬币!";
		a = 1;
	}

	void OnShowUnityAdsButtonClick()
	{
		Advertisement.Show();
		if (a == 1)
		{
			// Integer Random.Range excludes 4, so 1 to 3 is added.
			PlayerPrefs.SetInt("_YINBI", PlayerPrefs.GetInt("_YINBI", 0) + Random.Range(1, 4));
		}
		UnityEngine.SceneManagement.SceneManager.LoadScene(3);
	}
}
