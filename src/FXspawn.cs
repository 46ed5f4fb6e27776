/*
 * Hands out effect objects by FXtype. It reuses a pooled object of the same type when one exists
 * and otherwise instantiates the matching prefab. Callers position and activate the result, and
 * FXEffect returns it to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class FXspawn : MonoBehaviour
{

    public static FXspawn _me;
    public GameObject[] FXprefab;
    public List<GameObject> FXpool = new List<GameObject>();
    void Awake()
    {
        _me = this;
    }
    void Start()
    {

    }

    public GameObject useFX(FXEffect.FXtype type)
    {
        foreach (GameObject one in FXpool)
        {
            if (one.GetComponent<FXEffect>().FXETYpe == type)
            {
                // Returning right after Remove ends the loop, so the list is never enumerated
                // after it changes.
                FXpool.Remove(one);
                return one;
            }
        }
        switch (type)
        {
            case FXEffect.FXtype.boom:
                return Instantiate(FXprefab[0], this.transform.position, transform.rotation);
               
            
            case FXEffect.FXtype.shihua:
                return Instantiate(FXprefab[1], this.transform.position, transform.rotation);
              

            default:
                return FXprefab[0];
               

        }

    }
}
