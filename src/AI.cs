/*
 * Drives a computer racer by calling TouchInputCtrl and playerCtrl on the same object. It changes
 * lane on a timer, reacts when it touches an enemy's point trigger, and uses a random item one or
 * two seconds after touching an item. Score grows by one per second plus 100 per jump, and combe
 * counts jumps, with combeMax keeping the peak.
 */
using UnityEngine;
using System.Collections;

public class AI : MonoBehaviour {

	private float timer;
	public float MissProbability;	//AI错误率最大100
	private float changeCD=10;
	public float score;
	public int combeMax;
	public int combe;
	public string AID;
	// Use this for initialization
	void Start () {
		changeCD=Random.Range(5,10);
	}
	
	// Update is called once per frame
	void Update () {
		timer+=Time.deltaTime;
		if(timer>changeCD){
			timer=0;
			ChangeLane();
			// The first wait is 5 to 9 seconds and later waits are 1 or 2 seconds, because integer
			// Random.Range excludes its upper bound.
			changeCD=Random.Range(1,3);
		}
		score+=Time.deltaTime;
	}

	void OnTriggerEnter(Collider one){
		if(one.CompareTag("point") && one.transform.parent.CompareTag("Enemy")){
			try{
				if(one.GetComponentInParent<EnemyCtrl>().enemyType==EnemyCtrl.posType.Simple){
			if(Random.Range(0,10)<4){
				ChangeLane();
			}else{
					AIjump();
			}
			}else if(one.GetComponentInParent<EnemyCtrl>().enemyType==EnemyCtrl.posType.Futatsu){
					AIjump();
				}
			}catch{
				// A parent with no EnemyCtrl makes the lookup throw, and the catch turns that into
				// a lane change.
				ChangeLane();
			}
		}
		if(one.CompareTag("item")){
			StartCoroutine(useGotItem(Random.Range(1,3)));
		}
	}

	IEnumerator useGotItem(float waittime){
		yield return new WaitForSeconds(waittime);
		this.GetComponent<itemUes>().item_use(Random.Range(0,6),false);
	}

	/// <summary>
	/// ChangeLane and AIjump call each other until a roll falls below MissProbability, which then
	/// switches lane or jumps.
	/// </summary>
	private void ChangeLane(){
		if(Random.Range(0,100)<MissProbability){
			if(this.GetComponent<TouchInputCtrl>().isLeft){
				this.GetComponent<TouchInputCtrl>().goRight();
			}else{
				this.GetComponent<TouchInputCtrl>().goLeft();
			}
		}else{
			AIjump();
		}
	}

	private void AIjump(){
		if(Random.Range(0,100)<MissProbability){
			this.GetComponent<playerCtrl>().Jump();
			score+=100;
			combe+=1;
			if(combeMax<combe){
				combeMax=combe;
			}
		}else{
			ChangeLane();
		}
	}
}
