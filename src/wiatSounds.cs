/*
 * Plays FirstSound once at this object's position at volume 0.1, then, after the clip's length has
 * passed, plays this object's own AudioSource.
 */
using UnityEngine;
using System.Collections;

public class wiatSounds : MonoBehaviour {

    public AudioClip FirstSound;
    AudioSource SecondSound;

	// Use this for initialization
	void Start () {
        SecondSound = GetComponent<AudioSource>();
        StartCoroutine(Wait());
	}


    IEnumerator Wait() {
        AudioSource.PlayClipAtPoint(FirstSound, transform.position, 0.1f);
        yield return new WaitForSeconds(FirstSound.length);
        SecondSound.Play();
    }
}
