/*
 * Scene component that passes its clip to Manager each time it is enabled and shares a fixed set
 * of link literals via Manager's two share calls. It never changes button visibility.
 */
using UnityEngine;

public class gatherSquare : ARBase
{
    public AudioClip sound;

    private void OnEnable()
    {
        Manager.Set_AudioClip(sound);
    }

    public override void ButtonVisiable(bool Enable)
    {
    }

    public override void ShareFrends()
    {
        // The values follow Title, Text, Url, Comment, ImageUrl order and match the call below one
        // for one, so update both together.
        Manager.SharLinkToWechatFrends("蓝鲸互动", "蓝鲸互动工作室", "http://720yun.com/t/1b4jO5wyzu0", "蓝鲸互动工作室Comment", "https://ssl-thumb.720static.com/@/pano/1b4jO5wyzu0/b4128612cad006989256041cce09676b?imageMogr2/thumbnail/500x");
    }

    public override void ShareWechatPlatform()
    {
        Manager.SharLinkToWechatPlatform("蓝鲸互动", "蓝鲸互动工作室", "http://720yun.com/t/1b4jO5wyzu0", "蓝鲸互动工作室Comment", "https://ssl-thumb.720static.com/@/pano/1b4jO5wyzu0/b4128612cad006989256041cce09676b?imageMogr2/thumbnail/500x");
    }

    public override void QuitRender()
    {
        Manager.Stop();
    }
}
