/*
 * Scene component that gives Manager its audio clip when enabled and shares one fixed link, title
 * and thumbnail through either of Manager's share calls, leaving share-button visibility alone.
 */
using UnityEngine;

public class MeorialTabletCanvas : ARBase
{
    public AudioClip sound;

    public override void ButtonVisiable(bool Enable)
    {
    }
    private void OnEnable()
    {
        Manager.Set_AudioClip(sound);
    }

    public override void ShareFrends()
    {
        // Arguments follow the Title, Text, Url, Comment, ImageUrl order; the platform variant
        // below repeats the same values, so change both at once.
        Manager.SharLinkToWechatFrends("于都-中央红军长征出发纪念碑", "中央红军长征出发纪念碑", "http://720yun.com/t/1b4jO5wyzu0", "中央红军长征出发纪念碑", "https://ssl-thumb.720static.com/@/pano/1b4jO5wyzu0/b4128612cad006989256041cce09676b?imageMogr2/thumbnail/500x");
    }

    public override void ShareWechatPlatform()
    {
        Manager.SharLinkToWechatPlatform("于都-中央红军长征出发纪念碑", "中央红军长征出发纪念碑", "http://720yun.com/t/1b4jO5wyzu0", "中央红军长征出发纪念碑", "https://ssl-thumb.720static.com/@/pano/1b4jO5wyzu0/b4128612cad006989256041cce09676b?imageMogr2/thumbnail/500x");
    }

    public override void QuitRender()
    {
        Manager.Stop();
    }
}
