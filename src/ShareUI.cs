/*
 * Wraps a ShareSDK component. Share captures a screenshot under a timestamped name and opens the
 * platform picker with it as image content. Each successful share adds 500 to the qiongguangdan
 * pref and counts toward achieve6.
 */
using System;
using System.Collections;
using cn.sharesdk.unity3d;
using UnityEngine;

public class ShareUI : MonoBehaviour
{

    public ShareSDK ssdk;
    void Start()
    {
        ssdk = this.gameObject.GetComponent<ShareSDK>();
        ssdk.shareHandler = OnShareResultHandler;
    }

    void Update()
    {
        
    }
    void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            // Trace: at 9 the second branch raises the count to 10 and sets achieve6 to 1. From 10
            // on, neither branch runs, so the count stays at 10.
            if (PlayerPrefs.GetInt("achieve6Num", 0) < 9)
            {
                PlayerPrefs.SetInt("achieve6Num", (PlayerPrefs.GetInt("achieve6Num", 0) + 1));
            }
            else if (PlayerPrefs.GetInt("achieve6Num", 0) == 9)
            {
                PlayerPrefs.SetInt("achieve6Num", (PlayerPrefs.GetInt("achieve6Num", 0) + 1));
                PlayerPrefs.SetInt("achieve6", 1);
            }
            print("share successfully - share result :");
            print(MiniJSON.jsonEncode(result));
            // Unlike the counter, this reward is granted on every success.
            PlayerPrefs.SetInt("qiongguangdan", PlayerPrefs.GetInt("qiongguangdan") + 500);

        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }
    public void Share()
    {
        ShareContent content = new ShareContent();
        content.SetText("快来救我，我在魔口大冒险里出不来啦！");
        // Hour, minute and second are appended without padding; hour 9, minute 5 and second 7 add
        // "957".
        string date = DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;
        Application.CaptureScreenshot(date + "CutScreen.png"); //截图
  
        // The image path must match the name given to CaptureScreenshot above.
        content.SetImagePath(Application.persistentDataPath + "/" + date + "CutScreen.png");
        content.SetTitle("魔口大冒险");
        content.SetTitleUrl("https://www.taptap.com/app/29457"); //图片点击跳转的链接
        content.SetSite("预约网址");
        content.SetSiteUrl("https://www.taptap.com/app/29457");//图片点击跳转的链接
        content.SetUrl("https://www.taptap.com/app/29457");//图片点击跳转的链接
        content.SetComment("就是开心就是爽");
        content.SetShareType((int)ContentType.Image);
        ssdk.ShowPlatformList(null, content, 100, 100);


    }
}
