using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game scene's panels: the in-play controls, the win and results panels, and the game over.
/// </summary>
public class UICtrl : MonoBehaviour {
	public static UICtrl _me;
	public GameObject COMBE;
	public List<GameObject> playerlist = new List<GameObject>();
	public GameObject reborn;
	public GameObject winPanel;
	public GameObject battlePanel;
	public GameObject gameoverPanel;

	void Awake () {
		_me = this;
	}

	public void getAllPlayers(){
		playerlist.Add(playerSpawn._me.SelectPlayer);
	}

	/// <summary>
	/// Runs after bosshp has stopped the run.
	/// </summary>
	public void winGame(){
		reborn.SetActive(false);
		if(GameObject.Find("playerdata").GetComponent<playerdata>().isAdv){
			winPanel.SetActive(true);
		}else{
			battlePanel.SetActive(true);
		}
	}

	/// <summary>
	/// The user's runner crashed: the run stops as at a win, and time freezes until a continue.
	/// </summary>
	public void gameOver(){
		shetou._me.speed = 0;
		shetou._me.isOver = true;
		shetou._me.bgm.volume /= 2;
		Score._me.gameover = true;
		itemspawn._me.isover = true;
		enemySpawn._me.isover = true;
		stopGame._me.gameObject.SetActive(false);
		coinUI._me.setCoin2DataBase();
		reborn.SetActive(false);
		gameoverPanel.SetActive(true);
		Time.timeScale = 0;
	}
}
