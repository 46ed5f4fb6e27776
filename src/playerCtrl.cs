using UnityEngine;
using System.Collections;

/// <summary>
/// A runner's jump, combo and crash.
/// </summary>
public class playerCtrl : MonoBehaviour {
	public bool isJump;
	public UILabel combetxt;
	public int combe;
	public int combeMax;
	float speedBefore;

	public void Jump(){
		if(isJump){
			return;
		}
		StartCoroutine(jumping());
	}

	IEnumerator jumping(){
		isJump = true;
		yield return new WaitForSeconds(0.5f);
		isJump = false;
	}

	void OnTriggerEnter(Collider one){
		bool isPlayer = GetComponent<TouchInputCtrl>().isPlayer;
		if(one.CompareTag("Enemy") && isJump){
			// Cleared in the air.
			combe += 1;
			if(combeMax < combe){
				combeMax = combe;
			}
			if(combetxt != null){
				combetxt.text = combe + "";
			}
			if(isPlayer){
				Score._me.getScore(100);
			}
		}else if(one.CompareTag("Enemy") || one.CompareTag("TallEnemy")){
			combe = 0;
			gameObject.SetActive(false);
			if(isPlayer){
				UICtrl._me.gameOver();
			}
		}
	}

	public void setGobase(float speed){
		if(GetComponent<TouchInputCtrl>().isPlayer){
			speedBefore = shetou._me.speed;
			shetou._me.speed = speed;
		}
	}

	public void ResetGobase(){
		if(GetComponent<TouchInputCtrl>().isPlayer){
			shetou._me.speed = speedBefore;
		}
	}
}
