/*
 * Moves an item upward each physics step at MYsP scaled by a speed shared through shetou._me, and
 * recycles it when it leaves range. Past the top, coins and items go back to itemspawn._me pools
 * and superice is destroyed. Use items return to usepool through OnDisable whenever they are
 * deactivated.
 */
using UnityEngine;

public class getItem : MonoBehaviour {
    public enum itemType
    {
        coin=0,
        item=1,
        use=2,
        superice=3
    };
    public itemType item_type;
    protected Vector3 goBase;
    public GameObject self= null;
    public GameObject fx;
    public int itemtype = 0;
    public float MYsP = 1.1f;
    protected float speed =1.0f;
    /// <summary>
    /// Pooled objects are reactivated rather than recreated, so this resets the body and hides the
    /// effect on every reuse, not just once as Start does.
    /// </summary>
    void OnEnable()
    {
        //当物体被创建或者被显示的时候，把自己设置成显示状态且自身的特效设置为虚隐
        self.SetActive(true);
        fx.SetActive(false);
    }
    // Use this for initialization
    void Start () {
      goBase = new Vector3(0, MYsP, 0);
      self.SetActive(true);
      fx.SetActive(false);
	}

    void FixedUpdate()
    {
        speed = shetou._me.speed;
        //持续向上移动
        this.transform.position = this.transform.position + goBase * speed * Time.deltaTime;
        // With MYsP 1.1 and speed 1.0 the item rises 1.1 units per second.
        if (this.transform.localPosition.y >= 10)
        {
            //当自身位置改变到一定位置的时候，如果往物体池里回收
            this.gameObject.SetActive(false);
            if (item_type == itemType.coin)
            {
                itemspawn._me.coinpool.Add(this.gameObject);
            }
            else if (item_type== itemType.item)
            {
                itemspawn._me.itempool.Add(this.gameObject);
            }
            else if (item_type == itemType.superice)
            {
                Destroy(this.gameObject);
            }
        }
        else if (this.transform.localPosition.y <= -20)
        {
            this.gameObject.SetActive(false);
        }
        if (item_type== itemType.use)
        {
            if (this.transform.localPosition.y <= -10)
            {
                this.gameObject.SetActive(false);
            }
        }
        
    }
    /// <summary>
    /// Any deactivation of a use item, from any of the boundary checks above, puts it back in
    /// usepool here.
    /// </summary>
    void OnDisable()
    {
        if (item_type == itemType.use)
        {
            itemspawn._me.usepool.Add(this.gameObject);
        }
    }
}
