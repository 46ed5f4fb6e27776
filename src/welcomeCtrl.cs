/*
 * Runs the main menu scene. Awake makes sure the scene has objects named "playerdata" and
 * "namelist", creating them from prefabs if they are missing. For a first run it zeroes the saved
 * progress and shows the ID entry panel; otherwise it loads the saved asset counts and shows the
 * start panel. Each menu handler plays a click, shrinks the main "back" panel through its
 * TweenScale and scales in a sub-panel; Back2Main and Back2selectGQ reverse this after a delay.
 * Every frame the coin label is moved toward the saved "qiongguangdan" value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class welcomeCtrl : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so it is null until this object has awakened.
    /// </summary>
    public static welcomeCtrl _me;
   
    public GameObject IDlabel, back, goplay, kuang, battlekuang, playerkuang, PreStart, shopping, achievement, develop, loading, netloading;
    public GameObject coin;

    public UILabel inputid;
    public UILabel nameid;
    public UILabel nideqian;

    public GameObject AdvAlarm;

    public int characterzichan, itemzichan;
    private bool isselectcharacter = true;
    public AudioSource ClickSource;

    private bool ShouldGetCoin;
    public GameObject playerdata;
    public GameObject namelist;

    void Awake() {
        _me = this;
        ClickSource = GetComponent<AudioSource>();

        //获得数据全局控制器
        if (GameObject.Find("playerdata") == null) {
            GameObject obj = Instantiate(playerdata);
            obj.name = "playerdata";
        } else {
            // A flag left on an existing playerdata object becomes a one-time reminder and is then
            // cleared, so the reminder does not show again on the next visit.
            if (GameObject.Find("playerdata").GetComponent<playerdata>().isNetoff) {
                reminderCtrl._me.showReminder("Network Interruption");
                GameObject.Find("playerdata").GetComponent<playerdata>().isNetoff = false;
            }
        }
        if (GameObject.Find("namelist") == null) {
            GameObject obj = Instantiate(namelist);
            obj.name = "namelist";
        }
        // Endless mode is switched off every time the menu wakes, and ShengcunUnlock is the only
        // method here that turns it on.
        FindData().GetComponent<playerdata>().isEndless = false;//默认关闭无尽冒险
        try {
            GameObject.Find("namelist");
        } catch {
            Instantiate(namelist);
        }
        // An empty saved user ID marks a first run: currency, assets and the new-stage flag are
        // zeroed, along with ten achievement slots (achieve0 to achieve9 and their "Num"
        // counters), and only the ID entry panel is shown.
        if (PlayerPrefs.GetString("userid", string.Empty) == string.Empty) {
            //若无用户ID
            PlayerPrefs.SetInt("qiongguangdan", 0);
            PlayerPrefs.SetInt("characterzichan", 0);
            PlayerPrefs.SetInt("itemzichan", 0);
            PlayerPrefs.SetString("time", DateTime.Now + string.Empty);
            characterzichan = 0;
            IDlabel.SetActive(true);
            PreStart.SetActive(false);
            kuang.SetActive(false);
            loading.SetActive(false);
            PlayerPrefs.SetInt("newguanqia", 0);
            AdvAlarm.SetActive(false);
            // The label must hold an integer, because UpdateCoinLabel parses it every frame.
            nideqian.text = "0";
            for (int i = 0; i < 10; i++) {
                PlayerPrefs.SetInt("achieve" + i, 0);
            }
            for (int j = 0; j < 10; j++) {
                PlayerPrefs.SetInt("achieve" + j + "Num", 0);
            }
        } else {
            haveUserId();
            characterzichan = PlayerPrefs.GetInt("characterzichan");
            itemzichan = PlayerPrefs.GetInt("itemzichan");
            nideqian.text = PlayerPrefs.GetInt("qiongguangdan") + string.Empty;
            // A newguanqia value of 1 lights the adventure alert; adventureSelect clears both the
            // key and the alert.
            if (PlayerPrefs.GetInt("newguanqia") == 1) {
                AdvAlarm.SetActive(true);
            } else {
                AdvAlarm.SetActive(false);
            }
        }
    }

    // Use this for initialization
    void Start() {
    }
	
    // Update is called once per frame
    void Update() {
        UpdateCoinLabel();
    }

    /// <summary>
    /// Shows the start panel with the saved ID. Awake calls it for returning players and nameOK
    /// calls it once a name is saved.
    /// </summary>
    void haveUserId() {//输入完用户名或已有ID调用
        IDlabel.SetActive(false);
        PreStart.SetActive(true);
        loading.SetActive(false);
        nameid.text = "ID:" + PlayerPrefs.GetString("userid");
    }

    public void nameOK() {
        ClickSource.Play();
        // Empty input saves nothing and keeps the ID panel open, so the first-run branch runs
        // again on the next launch.
        if (inputid.text != string.Empty) {
            PlayerPrefs.SetString("userid", inputid.text);
            haveUserId();
        } else {
            inputid.text = string.Empty;
        }
    }

    public void adventureSelect() {
        PlayerPrefs.SetInt("newguanqia", 0);
        AdvAlarm.SetActive(false);
        ClickSource.Play();
        // isAdv records the chosen mode on playerdata; battleSelect sets it to false.
        GameObject.Find("playerdata").GetComponent<playerdata>().isAdv = true;
        coin.SetActive(false);
        back.GetComponent<TweenScale>().Play();
        goplay.SetActive(true);

        kuang.SetActive(true);
        kuang.GetComponent<TweenScale>().Play();

    }



    public void battleSelect() {
        ClickSource.Play();
        // Battle mode is refused when there is no connectivity, before any playerdata value or
        // panel is changed.
        if (Application.internetReachability == NetworkReachability.NotReachable) {
            reminderCtrl._me.showReminder("Could not play without network~！");
            return;
        }
        GameObject.Find("playerdata").GetComponent<playerdata>().isAdv = false;
        // Battle mode sets chooseLV to -1, while adventureSelect leaves it as it is.
        GameObject.Find("playerdata").GetComponent<playerdata>().chooseLV = -1;

        coin.SetActive(false);
        back.GetComponent<TweenScale>().Play();
        goplay.SetActive(true);

        battlekuang.SetActive(true);
        battlekuang.GetComponent<TweenScale>().Play();
    }



    public void shopSelect() {
        ClickSource.Play();
        // Shop and achievements keep the coin display visible, while adventure, battle and develop
        // hide it.
        coin.SetActive(true);
        back.GetComponent<TweenScale>().Play();
        shopping.SetActive(true);
        shopping.GetComponent<TweenScale>().Play();
    }

    public void achievementSelect() {
        ClickSource.Play();
        coin.SetActive(true);
        back.GetComponent<TweenScale>().Play();
        achievement.SetActive(true);
        achievement.GetComponent<TweenScale>().Play();
    }

    /// <summary>
    /// Update calls this every frame, so a new GetCoin or PayCoin coroutine starts on each frame
    /// where the label and the saved total differ, and each coroutine moves the label by at most
    /// one. For example, a label of 5 and a saved total of 8 give about one step per frame until 8
    /// is reached; after that the early return stops new coroutines from starting.
    /// </summary>
    public void UpdateCoinLabel() {
        if (int.Parse(nideqian.text) == PlayerPrefs.GetInt("qiongguangdan")) {
            return;
        }
        if (int.Parse(nideqian.text) < PlayerPrefs.GetInt("qiongguangdan")) {
            StartCoroutine(GetCoin());
        }
        if (int.Parse(nideqian.text) > PlayerPrefs.GetInt("qiongguangdan")) {
            StartCoroutine(PayCoin());
        }
    }

    /// <summary>
    /// Adds one coin to the label if it is still below the saved total, then waits until the label
    /// matches the saved total before finishing.
    /// </summary>
    IEnumerator GetCoin() {
        while (true) {
            // The wait pushes the step to a later frame, so the check below sees any steps made by
            // coroutines started earlier.
            yield return new WaitForSeconds(0.00001f);
            if (int.Parse(nideqian.text) >= PlayerPrefs.GetInt("qiongguangdan")) yield break;
            nideqian.text = (int.Parse(nideqian.text) + 1) + string.Empty;
            // After its single step the coroutine only waits for the values to match, and the
            // break means the loop body runs once.
            yield return new WaitUntil(() => int.Parse(nideqian.text) == PlayerPrefs.GetInt("qiongguangdan"));
            break;
        }
    }

    /// <summary>
    /// Works like GetCoin for a falling total: it lowers the label by one while it is still above
    /// the saved value.
    /// </summary>
    IEnumerator PayCoin() {
        while (true) {
            yield return new WaitForSeconds(0.00001f);
            if (int.Parse(nideqian.text) <= PlayerPrefs.GetInt("qiongguangdan")) yield break;
            nideqian.text = (int.Parse(nideqian.text) - 1) + string.Empty;
            yield return new WaitUntil(() => int.Parse(nideqian.text) == PlayerPrefs.GetInt("qiongguangdan"));
            break;
        }
    }

 
    public void devolpSelect() {
        ClickSource.Play();
        coin.SetActive(false);
        back.GetComponent<TweenScale>().Play();
        develop.SetActive(true);
        develop.GetComponent<TweenScale>().Play();

    }

    public void Back2Main(GameObject who) {
        ClickSource.Play();
        FindData().GetComponent<playerdata>().isEndless = false;
        StartCoroutine(wait(who));
        
    }


    public void Back2selectGQ(GameObject who) {
        FindData().GetComponent<playerdata>().isEndless = false;
        ClickSource.Play();
        StartCoroutine(waitplayer(who));
    }

    /// <summary>
    /// The 0.3 second pause lets the closing panel shrink before the stage-selection panel kuang
    /// scales back in.
    /// </summary>
    IEnumerator waitplayer(GameObject who) {
        who.GetComponent<TweenScale>().PlayReverse();
        yield return new WaitForSeconds(0.3f);
        kuang.SetActive(true);
        kuang.GetComponent<TweenScale>().PlayForward();
    }


    IEnumerator wait(GameObject who) {
        who.GetComponent<TweenScale>().PlayReverse();
        // A one-second gap separates the sub-panel's closing tween from the main panel's return
        // and the coin display reappearing.
        yield return new WaitForSeconds(1f);
        back.SetActive(true);
        back.GetComponent<TweenScale>().PlayReverse();
        coin.SetActive(true);
    }


    /// <summary>
    /// Zeroes the currency and asset counts and sets guanqia to 4, then refreshes playerdata; the
    /// saved user ID and newguanqia are left as they are.
    /// </summary>
    public void ResetData() {//重设数据
        PlayerPrefs.SetInt("qiongguangdan", 0);
        PlayerPrefs.SetInt("characterzichan", 0);
        PlayerPrefs.SetInt("itemzichan", 0);
        PlayerPrefs.SetInt("guanqia", 4);
        characterzichan = 0;
        itemzichan = 0;
        FindData().GetComponent<playerdata>().Updatezichan();
        reminderCtrl._me.showReminder("delete all date succefull~！");
        // The number of achievement keys cleared follows the size of achieveCtrl's dictionary, so
        // achieveCtrl._me must exist when this runs.
        for (int i = 0; i < achieveCtrl._me.achieveDic.Count; i++) {
            PlayerPrefs.SetInt("achieve" + i, 0);
            PlayerPrefs.SetInt("achieve" + i + "Num", 0);
        }
    }

    public void ShengcunUnlock() {
        FindData().GetComponent<playerdata>().isEndless = true;
    }

    public void AdvWithoutEndlesslock() {
        FindData().GetComponent<playerdata>().isEndless = false;
    }

    private GameObject data;

    /// <summary>
    /// Returns the data field when it is set; otherwise it looks up the object named playerdata,
    /// which Awake creates and names on the first entry.
    /// </summary>
    public GameObject FindData() {
        if (data != null) {
            return data;
        }
        try {
            return GameObject.Find("playerdata");
        } catch {
            return Instantiate(playerdata);
        }
    }
}
