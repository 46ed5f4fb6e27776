/*
 * Game-over panel. On enable it scales in, fills its labels from Score and copies the final coin
 * text. rebornsoback restores time, scales the panel out, and one second later resumes play:
 * shetou speed goes to 4, the over flags on shetou, Score and itemspawn are cleared, music volume
 * doubles and gameover is hidden.
 */
using UnityEngine;
using System.Collections;

public class overScore : MonoBehaviour {
	public UILabel good;
	public UILabel perfect;
	public UILabel score;
	public UILabel coinfinal;
	public UILabel coinget;
	public GameObject gameover;
	void OnEnable(){
		GetComponent<TweenScale> ().PlayForward ();
		good.text = Score._me.good.ToString();
		perfect.text = Score._me.perfect + "";
		coinget.text = coinfinal.text;
		score.text = Score._me.getScore().ToString("F") + "";
	}
	// Use this for initialization
	void Start () {
		
	}
	
	public void rebornsoback () {
		Time.timeScale=1;//解冻时间
		// WaitForSeconds runs on scaled time, so timeScale has to be 1 before the coroutine starts
		// or the wait would not end.
		StartCoroutine (cancelGameover());
	}
	IEnumerator cancelGameover(){
		GetComponent<TweenScale>().PlayReverse();
		yield return new WaitForSeconds (1f);
		shetou._me.speed = 4;
		shetou._me.isOver = false;
		Score._me.gameover = false;
		shetou._me.bgm.volume *= 2;
		itemspawn._me.isover= false;
		gameover.SetActive (false);
	}
}
