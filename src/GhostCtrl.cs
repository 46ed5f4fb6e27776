/*
 * A variant of EnemyCtrl that also drifts sideways. It reverses horizontal direction at x ±0.5 and
 * flips its sprite to face the way it moves, while rising at the same speed-scaled rate and
 * returning to the pool at the top.
 */
using UnityEngine;

public class GhostCtrl : EnemyCtrl
{
    public float Vsp=0.1f;
    SpriteRenderer sp ;
   void Start()
    {
        
        // The ghost starts drifting right. Vsp is the sideways rate before scaling by the shared
        // speed.
        goBase = new Vector3(Vsp, MYsP, 0);
        sp=GetComponent<SpriteRenderer>();
    }
    void FixedUpdate()
    {
       
        speed = shetou._me.speed;

        // Direction is chosen before moving, so the turn takes effect on the frame the bound is
        // crossed. Example: with Vsp 0.1 at x 0.52, goBase.x becomes -0.1 and the ghost heads left
        // until x ≤ -0.5.
        if (transform.position.x >= 0.5f)
        {
            goBase=new Vector3(-Vsp,MYsP,0);
            sp.flipX = false;
        }
        else if (transform.position.x <= -0.5f)
        {
            goBase = new Vector3(Vsp, MYsP, 0);
            sp.flipX = true;
        }
        transform.position += goBase * speed * Time.deltaTime;

        if (transform.localPosition.y >= 4f)
        {


          
            this.gameObject.SetActive(false);
            enemySpawn._me.enemypool.Add(gameObject);
        }
        // Uses the same height-to-depth rule as EnemyCtrl, so ghosts layer consistently with other
        // obstacles.
        transform.position = new Vector3(transform.position.x, transform.position.y, (0.0002f * transform.position.y) - 9.7003f);
    }
    /// <summary>
    /// Unlike EnemyCtrl, player contact hides the ghost without pooling it and always plays boom;
    /// boom-tagged hits are ignored.
    /// </summary>
    void OnTriggerEnter(Collider one)
    {

        if (one.CompareTag("Player"))
        {

            if (one.GetComponent<playerCtrl>().isJump == false && CompareTag("Enemy"))
            {
                this.gameObject.SetActive(false);
                GameObject crashFX = FXspawn._me.useFX(FXEffect.FXtype.boom);
                crashFX.transform.position = transform.position;
                crashFX.SetActive(true);
              
            }

            if (CompareTag("TallEnemy"))
            {
                this.gameObject.SetActive(false);
                GameObject crashFX = FXspawn._me.useFX(FXEffect.FXtype.boom);
                crashFX.transform.position = transform.position;
                crashFX.SetActive(true);
            }


        }
        else if (one.CompareTag("death"))
        {
            // The death zone is the only collision that returns the ghost to the pool.
            this.gameObject.SetActive(false);
            enemySpawn._me.enemypool.Add(gameObject);

        }
    }
}
