/*
 * letShock scatters each stone block to a random spot near the left or right edge and flips its
 * sprite to match the side. Each block appears after its own random delay of up to two seconds.
 * Start hides them all first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShockBlock : MonoBehaviour {

    public List<GameObject> stoneblocks=new List<GameObject>();
    public static ShockBlock _me;
    void Awake() {
        _me = this;
    }
    void Start()
    {
        foreach (GameObject one in stoneblocks) {
            one.SetActive(false);
        }
    }
    public  void letShock()
    {
        foreach (GameObject one in stoneblocks) {
            StartCoroutine(Wait4SetTrue(one));
            // Integer Random.Range(0, 2) returns 0 or 1, so each side has even odds. Left
            // positions span x -3.8 to -2 with the sprite flipped, and right positions span x 2 to
            // 3.8. Both span y -6 to 6 at z -10.
            if (UnityEngine.Random.Range(0, 2) < 1)
            {
                one.transform.position = new Vector3(UnityEngine.Random.Range(-3.8f, -2), UnityEngine.Random.Range(-6f, 6f), -10);
                one.GetComponent<stone>().self.GetComponent<SpriteRenderer>().flipX = true;
            }
            else
            {
                one.transform.position = new Vector3(UnityEngine.Random.Range(2f, 3.8f), UnityEngine.Random.Range(-6f, 6f), -10);
                one.GetComponent<stone>().self.GetComponent<SpriteRenderer>().flipX = false;
            }
        }

    }

    IEnumerator Wait4SetTrue(GameObject oneblock) {

        float timer = UnityEngine.Random.Range(0f, 2f);
        yield return new WaitForSeconds(timer);
        oneblock.SetActive(true);

    
    }
}
