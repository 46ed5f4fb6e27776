/*
 * Drives the boss's attack cycle. While it is not attacking, Update adds time until the cooldown
 * passes, then sets isatk or isroar and waits. OverAtk clears both flags and restarts the timer.
 * Roar, Step and ReadyForATK play shake and sound effects.
 */
using UnityEngine;

public class doragon : MonoBehaviour
{
	float AtkCD = 10;//攻击CD
	Vector3 middle;
	float cdtimer=0;//攻击CD计时器
	bool isAtk;//是否处于攻击状态
	Animator  anime; //Boss动画组件
	
	public AudioClip StepSound;
	public AudioClip RoarSound;
	public AudioClip AtkSound;
	// Use this for initialization
	void Start ()
	{
		anime = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!isAtk)
		{
			waitAtkCD(AtkCD);
		}
	
	}
	
	void waitAtkCD(float cd)
	{
		cdtimer+=Time.deltaTime;
	
		if(cdtimer<cd)
		{
			return;
		}
		
		// The integer Random.Range excludes its maximum, so the next cooldown is 10 to 14 seconds.
		AtkCD = Random.Range(10,15);
		
		// Values 0 to 4 of 0 to 9 choose attack, giving even odds against roar.
		if(Random.Range(0,10)<5)
		{
			anime.SetBool("isatk",true);    
		}
		else
		{
			anime.SetBool("isroar",true);    
		}
		
		//执行攻击动画
		isAtk = true;
		cdtimer = 0;
	
	}
	//收攻击，进入待机状态
	public void OverAtk()
	{
		anime.SetBool("isatk",false);    
		anime.SetBool("isroar",false);    
		// Until this runs, isAtk stays true and no new attack is chosen.
		isAtk = false;
	}
	
	public void Roar()
	{
		ShockBlock._me.letShock();
		ShakeCamera._me.shakeCamera(3,0.02f);
		
		AudioSource.PlayClipAtPoint(RoarSound,Camera.main.transform.position,1f);
	}
	public void Step()
	{
		ShakeCamera._me.shakeCamera(0.1f,0.01f);
		
		AudioSource.PlayClipAtPoint(StepSound,Camera.main.transform.position,0.3f);
	}
	public void ReadyForATK()
	{
		ShockBlock._me.letShock();
		
		AudioSource.PlayClipAtPoint(AtkSound,Camera.main.transform.position,1f);
	}
}
