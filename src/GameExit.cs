/*
 * Exit button handler: restores normal time scale, plays a click, starts a scale tween and loads
 * scene index 1.
 */
using UnityEngine;

public class GameExit : MonoBehaviour {

	public AudioClip Click;

    public void LetGameExit() {
        Time.timeScale = 1f;
        AudioSource.PlayClipAtPoint(Click, this.transform.position,0.5f);

        GetComponent<TweenScale>().PlayForward();

        Application.LoadLevel(1);
    }
}
