using UnityEngine;

/// <summary>
/// Lane changes of a runner; for the user's runner, a horizontal swipe changes lane and a tap jumps.
/// </summary>
public class TouchInputCtrl : MonoBehaviour {
	public bool isPlayer;
	public bool isLeft;
	Vector3 pressed;

	void Update () {
		if(!isPlayer){
			return;
		}
		if(Input.GetMouseButtonDown(0)){
			pressed = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)){
			float swipe = Input.mousePosition.x - pressed.x;
			// A move of a tenth of the screen's width counts as a swipe.
			if(swipe < -Screen.width / 10f){
				goLeft();
			}else if(swipe > Screen.width / 10f){
				goRight();
			}else{
				GetComponent<playerCtrl>().Jump();
			}
		}
	}

	public void goLeft(){
		moveTo(-0.5f);
		isLeft = true;
	}

	public void goRight(){
		moveTo(0.5f);
		isLeft = false;
	}

	void moveTo(float x){
		TweenPosition tp = GetComponent<TweenPosition>();
		tp.from = transform.localPosition;
		tp.to = new Vector3(x, tp.from.y, tp.from.z);
		tp.ResetToBeginning();
		tp.PlayForward();
	}
}
