/*
 * Each frame places this object on TARGET plus a small fixed z offset and pianyi, and destroys
 * itself once TARGET is inactive.
 */
using UnityEngine;

public class followTarget : MonoBehaviour {
    /// <summary>
    /// 跟随目标
    /// </summary>
    public GameObject TARGET;  //目标
    private Vector3 diff =new Vector3(0,0,-0.1f);  //偏移
    public Vector3 pianyi;    //额外偏移
    void Update()
    {
        if (TARGET.active == true)
        {
            this.transform.position = TARGET.transform.position+diff+pianyi;

        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
