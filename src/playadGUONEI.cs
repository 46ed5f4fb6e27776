/*
 * Revives the player after an ad that the Android activity shows. Start fetches the current Unity
 * activity, and ShowAdGuoNei calls its Java showVideo method. AdsPlayOver is public and is not
 * called here. It runs the same revival coroutine as the Unity Ads version.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class playadGUONEI : MonoBehaviour
{
	private AndroidJavaClass mJc;//定义一个安卓静态类变量来处理交互
	private AndroidJavaObject mJo;
	public AISpawn reborn;//复活
	public  overScore rebornscore;//复活
	public  clickthendisable dis;
	// Use this for initialization
	void Start ()
	{
		mJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// mJo is only set here, so ShowAdGuoNei works only after Start has run.
		mJo = mJc.GetStatic <AndroidJavaObject>("currentActivity");
	}
	
	public void ShowAdGuoNei()
	{

		mJo.Call("showVideo");

	}
	

	//复活广告
	//看完调用AdsPlay();

	public void AdsPlayOver()
	{
		StartCoroutine(letRebornPlayer());
	}
	IEnumerator letRebornPlayer()
	{
		int achieve5=PlayerPrefs.GetInt ("achieve5Num",0);
		// On the ninth revival the stored count is 8, so achieve5 is set; counts above 8 are left
		// unchanged.
		if (achieve5 == 8) {
			PlayerPrefs.SetInt ("achieve5Num", PlayerPrefs.GetInt ("achieve5Num", 0) + 1);
			PlayerPrefs.SetInt ("achieve5", 1);
		} else if(achieve5<8) {
			PlayerPrefs.SetInt ("achieve5Num", PlayerPrefs.GetInt ("achieve5Num", 0) + 1);
		}

		// The wait uses real time, so it also finishes while the game is paused by timeScale.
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
