/*
 * Moves a pooled obstacle upward on each physics step, at a rate scaled by the shared speed on
 * shetou._me. The obstacle is deactivated and returned to enemySpawn._me.enemypool when it passes
 * the top, is broken, or touches a death zone. The player breaks Enemy-tagged obstacles only while
 * not jumping, but breaks TallEnemy-tagged ones always. Boom hits also play an effect and can
 * spawn the Surprise prefab.
 */
using UnityEngine;

public class EnemyCtrl : MonoBehaviour
{
    public enum posType
    {
        Simple,
        Futatsu,
        Saw,

    }
    protected Vector3 goBase;
    public float MYsP = 1.1f;
    public posType enemyType;
    protected float speed = 1;
    public FXEffect.FXtype destoryFX;
    public GameObject Surprise;
    void Start()
    {

        // MYsP is read only here, so changing it after Start has no effect on the direction of
        // travel.
        goBase = new Vector3(0, MYsP, 0);
    }
    void FixedUpdate()
    {
        speed = shetou._me.speed;
        transform.position += goBase * speed *Time.deltaTime;

        if (transform.localPosition.y >= 4f)
        {


            this.gameObject.SetActive(false);
            enemySpawn._me.enemypool.Add(gameObject);

        }
        // Depth follows height. At y = 0, z is -9.7003, and at y = 4 it is -9.6995, so obstacles
        // at different heights get distinct depths.
        transform.position = new Vector3(transform.position.x, transform.position.y, (0.0002f * transform.position.y) - 9.7003f);
     
    }
    void OnTriggerEnter(Collider one)
    {

        if (one.CompareTag("Player"))
        {

            // This check and the TallEnemy check below both run on the same contact.
            if (one.GetComponent<playerCtrl>().isJump == false&&CompareTag("Enemy"))
            {
                this.gameObject.SetActive(false);
                GameObject crashFX = FXspawn._me.useFX(this.destoryFX);
                crashFX.transform.position = transform.position;
                crashFX.SetActive(true);
                enemySpawn._me.enemypool.Add(this.gameObject);
               

            }

            if (CompareTag("TallEnemy")) {
                this.gameObject.SetActive(false);
                GameObject crashFX = FXspawn._me.useFX(FXEffect.FXtype.boom);
                crashFX.transform.position = transform.position;
                crashFX.SetActive(true);
                enemySpawn._me.enemypool.Add(this.gameObject);
            }


        }
        else if (one.CompareTag("boom"))
        {
            this.gameObject.SetActive(false);
            GameObject crashFX = FXspawn._me.useFX(FXEffect.FXtype.boom);
            crashFX.transform.position = transform.position;
            crashFX.SetActive(true);
            // Surprise is optional; when it is unset, a boom hit only plays the effect.
            if (Surprise != null)
            {
                Instantiate(Surprise, transform.position, transform.rotation);
            }
            enemySpawn._me.enemypool.Add(this.gameObject);
        }
        else if (one.CompareTag("death"))
        {
            this.gameObject.SetActive(false);
            enemySpawn._me.enemypool.Add(this.gameObject);

        }
    }
}
