/*
 * Moves the object back and forth along x between -maxX and maxX at 0.01 units per frame, pauses
 * about one second at each end, and gives the sprite a random facing each time it is enabled.
 */
using UnityEngine;

public class A2B : MonoBehaviour {

	private bool isGoleft;
	private bool isStop;
	private float stoptimer;
	public float maxX=1.7f;
	
	// Use this for initialization
	void Start () {

	}

	void OnEnable(){
			if(Random.Range(0,2)<1){
				this.GetComponent<SpriteRenderer>().flipX=true;
			}else{
				this.GetComponent<SpriteRenderer>().flipX=false;
			}
	}
	
	// Update is called once per frame
	void Update () {
		if(isGoleft){
			if(this.transform.position.x<-maxX){
				isGoleft=false;
				isStop=true;
			}
		}else{
			if(this.transform.position.x>maxX){
				isGoleft=true;
				isStop=true;
			}
		}
		if(!isStop){
			if(isGoleft){
				this.transform.Translate(Vector3.left*0.01f);
			}else{
				this.transform.Translate(Vector3.left*-0.01f);
			}
		}else{
			
			stoptimer+=Time.deltaTime;
			// The direction flag was already flipped when the pause began, so movement resumes
			// toward the other bound.
			if(stoptimer>1){
				stoptimer=0;
				isStop=false;
			}
		}
	}
}
