/*
 * Start and replay button handlers. Starting records the selected character on the persistent
 * playerdata object. With isAdv set it loads scene 2 directly; otherwise it shows the network
 * loading panel, and it refuses to start when there is no network. Replay resets the time scale
 * and reloads scene 2.
 */
using UnityEngine;

public class GameStart : MonoBehaviour
{
	
	public AudioClip Click;

    public int selectcharacterID;
    
    public void LetgameStart() {
        if (!GameObject.Find("playerdata").GetComponent<playerdata>().isAdv){
            if (Application.internetReachability==NetworkReachability.NotReachable){
                reminderCtrl._me.showReminder("Could not play without network~！");
                return;
            }
        }

        GameObject.Find("playerdata").GetComponent<playerdata>().characterID =selectcharacterID;
        welcomeCtrl._me.goplay.SetActive(false);
        AudioSource.PlayClipAtPoint(Click, this.transform.position, 1f);
        if (GameObject.Find("playerdata").GetComponent<playerdata>().isAdv)
        {
            welcomeCtrl._me.loading.SetActive(true);
            Application.LoadLevelAsync(2);
        }
        else {
            // No scene load happens here; this branch only shows netloading.
            welcomeCtrl._me.netloading.SetActive(true);
        }
    }
    public void Replay() {
        Time.timeScale = 1f;
        AudioSource.PlayClipAtPoint(Click, this.transform.position, 0.5f);
        Application.LoadLevelAsync(2);

        GetComponent<TweenScale>().PlayForward();
    }
}
