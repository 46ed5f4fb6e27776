/*
 * Shows a Unity Ads rewarded video and, once it is watched to the end, revives the player after a
 * two-second pause. letPlayAD sets a pending flag, and Update keeps trying to show the ad every
 * frame until HandleShowResult clears that flag. Only a Finished result starts the revival
 * coroutine, which updates a PlayerPrefs revive counter, clears the spawners' over flags,
 * reactivates the pause and revive UI and restores the score.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;


public class playad : MonoBehaviour
{
	public AISpawn reborn;//复活
	public  overScore rebornscore;//复活
	public  clickthendisable dis;

	private bool isReadyForAds = false;
	string gameId = "YOUR_GAME_ID";
	public void letPlayAD()
	{
		if (!Advertisement.isInitialized)
		{
			Advertisement.Initialize(gameId);
		}
		// The flag stays set until the result callback runs, so if the ad is not ready yet, Update
		// keeps retrying it.
		isReadyForAds = true;
		if (Advertisement.IsReady("rewardedVideo"))
		{
			Advertisement.Show("rewardedVideo", options);
		}

	}


	ShowOptions options = new ShowOptions();
	void Start()
	{
		if (!Advertisement.isInitialized)
		{
			Advertisement.Initialize(gameId);
		}
		// Every Show call passes these options, so this callback is how ad results reach
		// HandleShowResult.
		options.resultCallback = HandleShowResult;

	}


	void Update()
	{
		// The isShowing check stops a second ad from starting while one is already playing.
		if (!Advertisement.isShowing && isReadyForAds)
		{
			if (Advertisement.IsReady("rewardedVideo"))
			{
				Advertisement.Show("rewardedVideo", options);
			}
		}
	}


	void HandleShowResult(ShowResult result)
	{
		// Clearing the flag for every result stops Update from replaying the ad after a skip or a
		// failure.
		isReadyForAds = false;
		switch (result) 
		{
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded  credits.");
			AdsPlay();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
	}


	//复活广告
	//看完调用AdsPlay();

	public void AdsPlay()
	{
		StartCoroutine(letRebornPlayer());
	}
	IEnumerator letRebornPlayer()
	{
		int achieve5=PlayerPrefs.GetInt ("achieve5Num",0);
		// The counter reaches 8 after eight revivals, so the ninth sees 8, stores 9 and sets
		// achieve5 to 1; above 8 nothing changes.
		if (achieve5 == 8) {
			PlayerPrefs.SetInt ("achieve5Num", PlayerPrefs.GetInt ("achieve5Num", 0) + 1);
			PlayerPrefs.SetInt ("achieve5", 1);
		} else if(achieve5<8) {
			PlayerPrefs.SetInt ("achieve5Num", PlayerPrefs.GetInt ("achieve5Num", 0) + 1);
		}

		// Real time is used, so the wait still ends when Time.timeScale is zero.
		yield return new WaitForSecondsRealtime (2);
		reborn.rebornPlayer();
		itemspawn._me.isover = false;
		enemySpawn._me.isover = false;
		stopGame._me.gameObject.SetActive (true);
		UICtrl._me.reborn.SetActive (true);
		rebornscore.rebornsoback ();
		achieveCountManager._me.RebornTime ++;
		dis.click4disable ();
	}
}
