/*
 * Spawns enemies at this object's position on a timer and exposes itself as _me from Awake. Start
 * picks the enemy prefab array from the level stored in playerdata, and falls back to a test list
 * if that lookup throws. Update adds frame time until isover is set. Each time the timer passes
 * cd, it spawns with a 3-in-4 chance, either instantiating a new prefab or reusing an entry from
 * enemypool, then shifts the enemy by its EnemyCtrl type.
 */
using UnityEngine;
using System.Collections.Generic;

public class enemySpawn : MonoBehaviour {
    /// <summary>
    /// 生成敌机
    /// </summary>
    public static enemySpawn _me;
    /// <summary>
    /// Seconds between spawn attempts; a tick fires on the first frame the timer exceeds 1.2 s,
    /// after which the timer restarts from zero.
    /// </summary>
    private float cd = 1.2f; //cd计时器
    public GameObject[] Enemys;//敌机数组
    private float cdtimer = 0;
    public List<GameObject> enemypool;
    private int lv;


    /// <summary>
    /// Once true, cdtimer stops growing, so no later frame passes the cd check.
    /// </summary>
    public bool isover = false;
    // Use this for initialization
    void Awake()
    {
        _me = this;
    }
    void Start()
    {
        try
        {
            // chooseLV is written by the level button in gochoosePlayer; 0 to 2 pick lv0 to lv2
            // and any other value falls to lv0.
            lv = GameObject.Find("playerdata").GetComponent<playerdata>().chooseLV;
            switch (lv)
            {
                case 0:
                    {
                        Enemys = EnemySpawnList._me.lv0;
                        break;
                    }
                case 1:
                    {
                        Enemys = EnemySpawnList._me.lv1;
                        break;
                    }
                case 2:
                    {

                        Enemys = EnemySpawnList._me.lv2;
                        break;
                    }
                default:
                    Enemys = EnemySpawnList._me.lv0;
                    break;
            }
        }
        catch
        {
            // Reached when the lookup throws, for example when no playerdata object exists, so
            // GameObject.Find returns null and GetComponent on it throws.
            lv = 0;
            Enemys = EnemySpawnList._me.lvTest;
        }

    }
    // Update is called once per frame
    void Update()
    {
        if (!isover)
        {
            cdtimer += Time.deltaTime;
        }
        // Drawn every frame but used only on a spawn tick: 0, 1 or 2 spawns and 3 skips, so about
        // three ticks in four spawn.
        int r1 = Random.Range(0, 4);
     
        if (cdtimer > cd)
        {
            cdtimer = 0;
            if (r1 < 3)
            {
                // A new instance is made only when the pool has no inactive entry, which includes
                // an empty pool.
                if (noInactiveInPool())
                {
                    // Integer Random.Range excludes its upper bound, so the index runs from 0 to
                    // Length - 1.
                    GameObject enemy = Instantiate(Enemys[Random.Range(0, Enemys.Length)], transform.position, transform.rotation);
                    enemy.SetActive(true);
                    if (enemy.GetComponent<EnemyCtrl>().enemyType == EnemyCtrl.posType.Simple)
                    {

                        // Simple enemies start 0.5 units left or right of the spawner with even
                        // odds.
                        if (Random.Range(0, 2) == 0)
                        {
                            enemy.transform.position += new Vector3(0.5f, 0, 0);
                        }
                        else
                        {
                            enemy.transform.position -= new Vector3(0.5f, 0, 0);
                        }
                    }
                    if (enemy.GetComponent<EnemyCtrl>().enemyType == EnemyCtrl.posType.Saw)
                    {

                        // Saw enemies are placed 39 units above the spawner.
                        enemy.transform.position += new Vector3(0, 39, 0);

                    }
                }
                else
                {

                    // The chosen entry is moved to the spawner, activated and taken out of the
                    // list, so it cannot be picked again until something adds it back.
                    GameObject pooled = enemypool[Random.Range(0, enemypool.Count)];
                    pooled.transform.position = this.transform.position;
                    pooled.SetActive(true);
                    enemypool.Remove(pooled);
                    if (pooled.GetComponent<EnemyCtrl>().enemyType == EnemyCtrl.posType.Simple)
                    {
                        if (Random.Range(0, 2) == 0)
                        {

                            pooled.transform.position += new Vector3(0.5f, 0, 0);

                        }
                        else
                        {
                            pooled.transform.position -= new Vector3(0.5f, 0, 0);
                        }
                    }
                    if (pooled.GetComponent<EnemyCtrl>().enemyType == EnemyCtrl.posType.Saw)
                    {
                        pooled.transform.position += new Vector3(0, 39, 0);
                    }
                }
            }

        }
    }
    /// <summary>
    /// Counts inactive entries and returns true only when that count is zero.
    /// </summary>
    bool noInactiveInPool()
    {
        int inactive = 0;

        foreach (GameObject me in enemypool)
        {
            if (!me.active)
            {
                inactive++;
            }
        }

        if (inactive == 0)
        {

            return true;
        }
        else
        {
            return false;
        }
    }
}
