/*
 * Breaks a non-pooled obstacle on contact, hiding it and placing destoryFX at its position. The
 * player breaks Enemy-tagged obstacles only while not jumping and TallEnemy ones always, and a
 * boom hit breaks either kind.
 */
using UnityEngine;

public class EnemyTrigger : MonoBehaviour
{
   
    public FXEffect.FXtype destoryFX;
    void OnTriggerEnter(Collider one)
    {

        if (one.CompareTag("Player"))
        {

            // A jumping player leaves Enemy-tagged obstacles intact.
            if (one.GetComponent<playerCtrl>().isJump == false && CompareTag("Enemy"))
            {
                this.gameObject.SetActive(false);
                GameObject crashFX = FXspawn._me.useFX(destoryFX);
                crashFX.transform.position = transform.position;
                crashFX.SetActive(true);

            }

            if (CompareTag("TallEnemy"))
            {
                this.gameObject.SetActive(false);
                GameObject crashFX = FXspawn._me.useFX(destoryFX);
                crashFX.transform.position = transform.position;
                crashFX.SetActive(true);
            }


        }
        else if (one.CompareTag("boom"))
        {
            this.gameObject.SetActive(false);
            GameObject crashFX = FXspawn._me.useFX(destoryFX);
            crashFX.transform.position = transform.position;
            crashFX.SetActive(true);
        }
    }
}
