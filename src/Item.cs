/*
 * A collectible that vanishes on player contact and plays a pickup sound at the camera. Its fx
 * object is shown whenever it is disabled.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
	
    public GameObject fx;
    public AudioClip getItemAudio;

    void OnDisable() {
        fx.SetActive(true);
    }
    void OnTriggerEnter(Collider one) {
        if (one.CompareTag("Player"))
        {
            this.gameObject.SetActive(false);

            if (one.GetComponent<TouchInputCtrl>().isPlayer)
            {
                // Only a player whose TouchInputCtrl has isPlayer set gets the parent getItem's
                // item type credited.
                beg._me.getItemAndUpdateUI(GetComponentInParent<getItem>().itemtype);
            } 

            AudioSource.PlayClipAtPoint(getItemAudio, Camera.main.transform.position, 0.7f);
        }
    }
}
