/*
 * Pickup that, on Player contact, hides itself, adds coinMuch to coinUI and plays a sound; every
 * disable turns fx on.
 */
using UnityEngine;

public class coin : MonoBehaviour
{
	public GameObject fx;
	public AudioClip getCoinAudio;
	
	public int coinMuch;
	
	void OnDisable()
	{
		fx.SetActive(true);
	}
	
	void OnTriggerEnter(Collider one)
	{
		if(one.CompareTag("Player"))
		{
			gameObject.SetActive(false);
			coinUI._me.UpdateCoinUI(coinMuch);
			coinUI._me.playCoin();
			AudioSource.PlayClipAtPoint(getCoinAudio,transform.position);
		}
	}
}
