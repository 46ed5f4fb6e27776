// Stand-in for the ShareSDK sharing service (not its code): nothing is posted. A share succeeds when
// the content's image file exists, and fails with a message otherwise.
using System.Collections;
using System.IO;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum ResponseState { Begin, Success, Fail, Cancel }
    public enum PlatformType { Unknown }
    public enum ContentType { Auto, Text, Image }

    public class ShareContent
    {
        internal readonly Hashtable fields = new Hashtable();
        public void SetText(string v) => fields["text"] = v;
        public void SetImagePath(string v) => fields["imagePath"] = v;
        public void SetTitle(string v) => fields["title"] = v;
        public void SetTitleUrl(string v) => fields["titleUrl"] = v;
        public void SetSite(string v) => fields["site"] = v;
        public void SetSiteUrl(string v) => fields["siteUrl"] = v;
        public void SetUrl(string v) => fields["url"] = v;
        public void SetComment(string v) => fields["comment"] = v;
        public void SetShareType(int v) => fields["type"] = v;
    }

    public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

    public class ShareSDK : MonoBehaviour
    {
        public EventHandler shareHandler;
        int requests;

        public int ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
        {
            int id = ++requests;
            if (File.Exists(content.fields["imagePath"] as string))
                shareHandler(id, ResponseState.Success, PlatformType.Unknown, content.fields);
            else
                shareHandler(id, ResponseState.Fail, PlatformType.Unknown, new Hashtable { ["msg"] = "no image at " + content.fields["imagePath"] });
            return id;
        }
    }

    public static class MiniJSON
    {
        public static string jsonEncode(object json) => System.Text.Json.JsonSerializer.Serialize(json);
    }
}
