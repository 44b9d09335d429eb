/*
 * Scene component that registers its audio clip with Manager on enable and shares one fixed link
 * through Manager's two share calls. Button visibility is left unchanged, and QuitRender defers to
 * Manager.Stop.
 */
using UnityEngine;

public class ThemeStature : ARBase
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
        // Argument order is Title, Text, Url, Comment, ImageUrl; the platform variant repeats
        // these literals exactly, so keep both calls in step.
        Manager.SharLinkToWechatFrends("于都-中央红军长征主题雕塑", "中央红军长征主题雕塑", "http://720yun.com/t/8a0jOsymuy7", "中央红军长征主题雕塑", "https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197574/imgs/thumb.jpg?imageMogr2/thumbnail/500x");
    }

    public override void ShareWechatPlatform()
    {
        Manager.SharLinkToWechatPlatform("于都-中央红军长征主题雕塑", "中央红军长征主题雕塑", "http://720yun.com/t/8a0jOsymuy7", "中央红军长征主题雕塑", "https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197574/imgs/thumb.jpg?imageMogr2/thumbnail/500x");
    }

    public override void QuitRender()
    {
        Manager.Stop();
    }
}
