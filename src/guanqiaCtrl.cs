/*
 * Exposes itself as _me in Awake and loads the saved furthest level, which is 0 when none is
 * stored.
 */
using UnityEngine;

public class guanqiaCtrl : MonoBehaviour {
    /// <summary>
    /// 关卡数据
    /// </summary>
    public static guanqiaCtrl _me;
    public int guanqia = 0;//玩家完成的最远关卡
	void Awake () 
    {
        _me = this;
        guanqia = PlayerPrefs.GetInt("guanqia");
	}
}
