/*
 * Boss attack cycle. After a cooldown (10 seconds at first, then 5, 6 or 7 seconds) it sets the
 * left or right attack bool at even odds and waits. ShowAtk and OverAtk, called from outside, show
 * and hide the eye effects, and OverAtk clears both bools so the cooldown runs again. goDie hides
 * the Alive objects.
 */
using UnityEngine;

public class medusa : MonoBehaviour {
	public GameObject eyeshine;
	public GameObject FX;
	Vector3 middle;
	float AtkCD=10; 
	float cdtimer;
	bool isAtk=false;
	Animator anime;
	public GameObject[] Alive;
	// Use this for initialization
	void Start () {
		anime = GetComponent<Animator> ();
		eyeshine.SetActive (false);
		FX.SetActive (false);
		middle = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (isAtk == false) {
			waitAtkCD(AtkCD);
				return;
		} 
	}

	/// <summary>
	/// cdtimer only advances while no attack is running, because Update calls this only then.
	/// </summary>
	void waitAtkCD(float cd){
		cdtimer += Time.deltaTime;
		if (cdtimer < cd) {
			return;
		}
		AtkCD=Random.Range(5,8);

		// Range(0,10) gives 0 to 9, so values 0 to 4 choose left: 50 percent.
		if (Random.Range(0,10)<5) {
			anime.SetBool("isLATK",true);
		}else{
			anime.SetBool("isRATK",true);
		}
		
		isAtk = true;
		cdtimer=0;
	}

	public void ShowAtk(){
		eyeshine.SetActive (true);
		FX.SetActive (true);
	}

	public void OverAtk(){
		eyeshine.SetActive (false);
		FX.SetActive (false);
		anime.SetBool("isLATK",false);
		anime.SetBool("isRATK",false);
		isAtk=false;
	}

	public void goDie(){
		foreach (GameObject go in Alive) {
			go.SetActive(false);
		}
	}

}
