/*
 * Exposes five prefab arrays, grouped by level name, through the static _me that Awake sets.
 */
using UnityEngine;

public class EnemySpawnList : MonoBehaviour
{
	
   

    public static EnemySpawnList _me;
    public GameObject[]  lvTest;
    public GameObject[]  lv0;
    public GameObject[]  lv1;
    public GameObject[]  lv2;
    public GameObject[]  lvRan;

	void Awake () {
        _me = this;
	}
	
	
}
