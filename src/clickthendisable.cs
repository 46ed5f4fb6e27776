/*
 * Start hides the item and enemy spawners and pauses time for tishi-tagged objects. tishiOver
 * resumes time and restores both.
 */
using UnityEngine;

public class clickthendisable : MonoBehaviour
{
	public GameObject itemspawnOb;
	public GameObject enemyspawnOb;
	
	public void click4disable()
	{
		gameObject.SetActive(false);
	}
	
	public  void Start()
	{
		if(gameObject.CompareTag("tishi"))
		{
			Time.timeScale=0;
		}
		
		itemspawnOb.SetActive(false);
		enemyspawnOb.SetActive(false);
	}
	public void tishiOver()
	{
		Time.timeScale=1;
		
		itemspawnOb.SetActive(true);
		enemyspawnOb.SetActive(true);
	}
}
