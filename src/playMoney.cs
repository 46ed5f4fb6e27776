/*
 * Pays 100 from the PlayerPrefs "qiongguangdan" balance to continue. On success it revives the
 * player, clears both spawners' over flags, shows the stop and reborn UI, resumes through the
 * game-over panel, counts a reborn and disables the button. With less than 100 it only shows a
 * warning.
 */
using UnityEngine;

public class playMoney : MonoBehaviour {
	public AISpawn reborn;
	public overScore rebornscore;
	public UILabel warning;
	public void PayMoney2Countine(){

		// A balance of exactly 100 passes and leaves 0.
		if (PlayerPrefs.GetInt ("qiongguangdan") - 100 >= 0) {
			PlayerPrefs.SetInt ("qiongguangdan", PlayerPrefs.GetInt ("qiongguangdan") - 100);
			reborn.rebornPlayer ();
			itemspawn._me.isover= false;
			enemySpawn._me.isover= false;
			stopGame._me.gameObject.SetActive (true);
			UICtrl._me.reborn.SetActive (true);
			rebornscore.rebornsoback ();
			achieveCountManager._me.RebornTime ++;
			GetComponent<clickthendisable>().click4disable();
				} else {
			// 没钱
			
			warning.text = "Your gold less than 100";
			
		}
	}
}
