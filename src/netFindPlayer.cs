/*
 * Waits a short random time, then loads build index 2 asynchronously.
 */
using UnityEngine;
using System.Collections;

public class netFindPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The int Range(3,5) yields 3 or 4, used as seconds.
		StartCoroutine (WaitPlayers(Random.Range(3,5)));
	}
	IEnumerator WaitPlayers(float timer){
		yield return new WaitForSeconds (timer);
		Application.LoadLevelAsync (2);
	}
}
