/*
 * Scene component that registers its clip with Manager on enable and drives both share buttons
 * with the negation of Enable, while its share methods stay empty.
 */
using UnityEngine;

public class HeHouse : ARBase
{
    public AudioClip sound;

    private void OnEnable()
    {
        Manager.Set_AudioClip(sound);
    }

    public override void ButtonVisiable(bool Enable)
    {
        // With Enable true, both share buttons are set false.
        Manager.Set_btnShareFrends(!Enable);
        Manager.Set_btnShareWechatPlatform(!Enable);
    }

    public override void ShareFrends() { }
    public override void ShareWechatPlatform() { }
    public override void QuitRender()
    {
        Manager.Stop();
    }
}
