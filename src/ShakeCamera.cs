/*
 * For time seconds after shakeCamera is called, the object's local position is offset by a random
 * amount of up to amount on x and y. After that it returns to the position recorded at Awake. _me
 * holds the most recently awakened instance.
 */
using UnityEngine;

/// <summary>
/// Shakes the camera it sits on around its rest position.
/// </summary>
public class ShakeCamera : MonoBehaviour {
	public static ShakeCamera _me;
	Vector3 rest;
	float timeLeft;
	float amount;

	void Awake () {
		_me = this;
		rest = transform.localPosition;
	}

	public void shakeCamera(float time, float amount){
		timeLeft = time;
		this.amount = amount;
	}

	void Update () {
		if(timeLeft <= 0){
			return;
		}
		timeLeft -= Time.deltaTime;
		if(timeLeft > 0){
			transform.localPosition = rest + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
		}else{
			transform.localPosition = rest;
		}
	}
}
