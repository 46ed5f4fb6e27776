/*
 * Singleton counting this run's coins in the label. setCoin2DataBase adds the total to the stored
 * qiongguangdan value.
 */
using UnityEngine;

public class coinUI : MonoBehaviour
{
	public static coinUI _me;
	public UILabel coin;
	
	int coinNum;
	

	public TweenScale ts;
	void Awake()
	{
		_me = this;
	}
	// Use this for initialization
	void Start ()
	{
		coin.text = 0+"";
	}
	
	public void UpdateCoinUI(int num)
	{
		coinNum+=num;
		coin.text = coinNum+"";
	}
	
	public void playCoin()
	{
		ts.Play();
	}
	
	public int getCoin()
	{
		return coinNum;
	}
	
	public void setCoin2DataBase()
	{
		PlayerPrefs.SetInt("qiongguangdan",PlayerPrefs.GetInt("qiongguangdan")+coinNum);
		// Zeroing stops the same coins from being banked twice.
		coinNum = 0;
	}
	
}
