/*
 * Runs a 3-2-1-go countdown before play. Start sets Score.gameover so play waits, and Update
 * counts down once per second, shrinking the digit between ticks.
 */
using UnityEngine;

public class daojishi : MonoBehaviour
{
	float timer;
	public static daojishi _me;
	
	int count=3;
	
	public GameObject player;
	
	public UISprite daji;
	public UISprite go;
	public TweenScale DJS;
	void Awake()
	{
		_me = this;
	}
	// Use this for initialization
	void Start ()
	{
		Score._me.gameover = true;
		daji.gameObject.SetActive(true);
		daji.spriteName = "djs3";
		go.gameObject.SetActive(false);
		player = playerSpawn._me.SelectPlayer;
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer+=Time.deltaTime;
		if(timer>=1)
		{
			count--;
			timer = 0;
			// The djs3 sprite shows first, then djs2 and djs1. At 0 go appears and getAllPlayers
			// runs. At -1, about four seconds in, play starts and this object hides.
			if(count==-1)
			{
				Score._me.gameover = false;
				player.SetActive(true);
				gameObject.SetActive(false);
			}
			else if(count==0)
			{
				go.gameObject.SetActive(true);
				daji.gameObject.SetActive(false);
				UICtrl._me.getAllPlayers();
			}else
			{
				daji.spriteName = "djs"+count;
				daji.gameObject.transform.localScale = Vector3.one;
				resetDJS();
			}
		}
		else
		{
			// Scale falls to about 0.7 as timer nears 1 s.
			daji.gameObject.transform.localScale = new Vector3(1-timer*0.3f,1-timer*0.3f,1-timer*0.3f);
		}
	}
	
	public void resetDJS()
	{
		DJS.ResetToBeginning();
		DJS.PlayForward();
	}
}
