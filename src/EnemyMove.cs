/*
 * An animated variant of EnemyCtrl. Each activation shows LeftC and RightC again and runs the
 * animator fast for one second. Every deactivation, including passing y 5, returns the object to
 * the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyMove : EnemyCtrl {
    public GameObject LeftC;
    public GameObject RightC;
    Animator anime;
    void Awake() {
        anime = GetComponent<Animator>();
    }
    void OnEnable() {

        LeftC.SetActive(true);
        RightC.SetActive(true);
        StartCoroutine(animatorSp());
    }

    private void Start()
    {

        goBase = new Vector3(0, MYsP, 0);
    }
    void FixedUpdate()
    {
        speed = shetou._me.speed;
        transform.position += goBase * speed * Time.deltaTime;

        if (transform.localPosition.y>=5f)
        {


            // No pool call here, because OnDisable does the pooling.
            this.gameObject.SetActive(false);
           
        }
    }
    void OnDisable() {
        LeftC.SetActive(true);
        RightC.SetActive(true);
        enemySpawn._me.enemypool.Add(this.gameObject);
    }
    IEnumerator animatorSp()
    {
        // The integer overload of Random.Range excludes the max, so the speed is a whole number
        // from 2 to 9.
        anime.speed = Random.Range(2, 10);
      

        yield return new WaitForSeconds(1f);
      
       
        anime.speed = 1f;
    }
}
