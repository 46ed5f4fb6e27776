/*
 * Tracks the boss's health on the bosshpbar slider and ends the round when it runs out. Start
 * picks the maximum health from playerdata.isAdv. Each getdamage call flashes the head, shakes the
 * camera and subtracts the damage. At zero it stops the gameplay singletons and banks the run's
 * coins. It then updates the PlayerPrefs progress and achievement counters and calls
 * UICtrl.winGame.
 */
using UnityEngine;
using System.Collections;

public class bosshp : MonoBehaviour
{
	public UISlider bosshpbar;
	
	/// <summary>
	/// Both values are replaced in Start; only their ratio reaches the slider.
	/// </summary>
	float hp=100;
	float hpMax=100;
	
	public Animator demon;
	public AudioClip[] axe_hitSound;
	
	public SpriteRenderer bosshead;
	
	// Use this for initialization
	void Start ()
	{
		bosshpbar.value =1;
		// With isAdv true the boss has 100 hp, otherwise 500, so 50 damage empties half the bar or
		// a tenth of it.
		if(GameObject.Find("playerdata").GetComponent<playerdata>().isAdv==true)
		{
			hpMax = 100;
			hp = 100;
		}
		else
		{
			hpMax = 500;
			hp = 500;
		}
	}
	
	public void getdamage(int damage,bool isPlayer)
	{
		StartCoroutine(HeadGetDamage());
		if(isPlayer)
		{
			// Only player damage feeds DamageforBoss, which later adds to achieve1Num.
			achieveCountManager._me.DamageforBoss+=damage;
		}
		hp -= damage;
		ShakeCamera._me.shakeCamera(0.5f,0.005f);
		if(hp<=0)
		{
			// Clamping keeps hp/hpMax at 0 instead of going negative.
			hp = 0;
			demon.SetBool("isdemonDie",true);
			demon.Play("die");
			shetou._me.speed = 0;
			shetou._me.isOver= true;
			shetou._me.bgm.volume/=2;
			Score._me.gameover = true;
			coinUI._me.setCoin2DataBase();
			itemspawn._me.isover = true;
			enemySpawn._me.isover = true;
			stopGame._me.gameObject.SetActive(false);
			
			if(isPlayer)
			{
				int num = PlayerPrefs.GetInt("achieve3Num",0);
				// achieve3Num stops at 20: the win that moves it from 19 to 20 also sets achieve3.
				if(num==19)
				{
					PlayerPrefs.SetInt("achieve3Num",num+1);
					PlayerPrefs.SetInt("achieve3",1);
				}
				else if(num<19)
				{
					PlayerPrefs.SetInt("achieve3Num",num+1);
				}
				
			}
			
			if(GameObject.Find("playerdata").GetComponent<playerdata>().isAdv==true)
			{
				int num = PlayerPrefs.GetInt("guanqia");
								
				// Progress advances only when the chosen level equals the stored guanqia, so
				// replaying an earlier level changes nothing.
				if(num==GameObject.Find("playerdata").GetComponent<playerdata>().chooseLV)
				{
					PlayerPrefs.SetInt("guanqia",num+1);
					PlayerPrefs.SetInt("newguanqia",1);
					if(num==3)
					{
						PlayerPrefs.SetInt("achieve9",1);
					}

					if(achieveCountManager._me.RebornTime==0)
					{
						PlayerPrefs.SetInt("achieve0",1);
					}
					if(achieveCountManager._me.RebornTime==2)
					{
						PlayerPrefs.SetInt("achieve4",1);

					}
				}

			}
			else
			{
				int num = PlayerPrefs.GetInt("achieve2Num",0);
				// achieve2Num counts up to 6; the win after that sets achieve2.
				if(num>=6)
				{
					PlayerPrefs.SetInt("achieve2",1);
				}
				else
				{
					PlayerPrefs.SetInt("achieve2Num",PlayerPrefs.GetInt("achieve2Num",0)+1);
				}
			}
			
			int num2 = PlayerPrefs.GetInt("achieve1Num",0);
			// Stored 29000 plus 1500 damage gives 30500, which sets achieve1; in that branch the
			// count itself is not added.
			if(num2<29999&&num2+achieveCountManager._me.DamageforBoss>29999)
			{
				PlayerPrefs.SetInt("achieve1",1);
			}
			else
			{
				PlayerPrefs.SetInt("achieve1Num",PlayerPrefs.GetInt("achieve1Num",0)+achieveCountManager._me.DamageforBoss);
			}	

			UICtrl._me.winGame();
		}
		bosshpbar.value =hp/hpMax;
	}
	
	void OnTriggerEnter(Collider one)
	{
		if(one.CompareTag("useitem")&&one.GetComponent<useitem>().damage==5)
		{
			// Only a useitem whose damage is 5 plays a random axe clip.
			AudioSource.PlayClipAtPoint(axe_hitSound[Random.Range(0,axe_hitSound.Length)],transform.position);
		}
	}
	/// <summary>
	/// Flashes red and white twice, 0.1 s per step, so 0.3 s in all.
	/// </summary>
	IEnumerator HeadGetDamage()
	{
		bosshead.color = Color.red;
		yield return new WaitForSeconds(0.1f);
		bosshead.color = Color.white;
		yield return new WaitForSeconds(0.1f);
		bosshead.color = Color.red;
		yield return new WaitForSeconds(0.1f);
		bosshead.color = Color.white;
	}
}
