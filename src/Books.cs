/*
 * Scene component that gives its audio clip to Manager on each enable and sets both share buttons
 * to the inverse of Enable; its share overrides are empty.
 */
using UnityEngine;

public class Books : ARBase
{
    public AudioClip sound;

    public override void ButtonVisiable(bool Enable)
    {
        // ButtonVisiable(true) hides both share buttons, and false shows them.
        Manager.Set_btnShareFrends (!Enable);
        Manager.Set_btnShareWechatPlatform (!Enable);
    }

    private void OnEnable()
    {
        Manager.Set_AudioClip(sound);
    }

    public override void ShareFrends() { }
    public override void ShareWechatPlatform() { }
    public override void QuitRender()
    {
        Manager.Stop();
    }
}
