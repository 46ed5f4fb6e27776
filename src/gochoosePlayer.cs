/*
 * Handles a level button. It first checks whether endless mode is unlocked and whether play is
 * allowed without a network. It then stores LVtype as playerdata.chooseLV, which enemySpawn reads
 * in Start to pick its enemy list. Last, it runs a tweened handoff from the level panel to the
 * character panel.
 */
using UnityEngine;
using System.Collections;

public class gochoosePlayer : MonoBehaviour {
    /// <summary>
    /// 选择角色
    /// </summary>
    public GameObject guanqia; //隐藏关卡选择界面
    public GameObject playerchoose; //显示角色选择界面
    public int LVtype = 0;  //哪个关卡
    public void choosePlayer()
    {
        //根据是否为无尽模式判断是否可以进入角色选择界面
        if (GameObject.Find("playerdata").GetComponent<playerdata>().isEndless == true)
        {
            // Endless mode needs saved "guanqia" progress of at least 3; below that the endless
            // flag is cleared and nothing else runs.
            if (PlayerPrefs.GetInt("guanqia", 0) < 3)
            {
                reminderCtrl._me.showReminder("Must complete all levels will open");
                GameObject.Find("playerdata").GetComponent<playerdata>().isEndless = false;
                return;
            }

            if (PlayerPrefs.GetInt("guanqia", 0) >= 3)
            {
                reminderCtrl._me.showReminder("The endless road without ant items");
            }
        }
        //如果没有广告
        if (GameObject.Find("playerdata").GetComponent<playerdata>().isAdv == false)
        {
            //而且没有网络
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                // When isAdv is false, an unreachable network stops the choice before any panel
                // changes.
                reminderCtrl._me.showReminder("Could not play without network~！");
                return;
            }
        }
        //显示拥有的飞行器
        playerSelectCtrl._me.showHaveCharacter();
        welcomeCtrl._me.ClickSource.Play();
        //选择难度
        GameObject.Find("playerdata").GetComponent<playerdata>().chooseLV = this.LVtype;
        StartCoroutine(choose());
    }
    /// <summary>
    /// The level panel shrinks for 0.3 s, then the character panel appears and grows, and 0.2 s
    /// later the level panel is hidden, 0.5 s after the click.
    /// </summary>
    IEnumerator choose()
    {
        guanqia.GetComponent<TweenScale>().PlayReverse();
        yield return new WaitForSeconds(.3f);
        playerchoose.SetActive(true);
        playerchoose.GetComponent<TweenScale>().PlayForward();
        yield return new WaitForSeconds(.2f);
        guanqia.SetActive(false);
    }
}
