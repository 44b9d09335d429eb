/*
 * Scene component that registers its clip with Manager on every enable and shares one fixed link
 * through Manager's two share calls. QuitRender only calls Manager.Stop.
 */
using UnityEngine;

public class museum : ARBase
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
		// Order is Title, Text, Url, Comment, ImageUrl; the platform call repeats the same
		// literals, so keep both calls identical.
		Manager.SharLinkToWechatFrends ("于都-中央红军长征出发纪念馆", "中央红军长征出发纪念馆", "http://720yun.com/t/9a2jOsyOvy6", "中央红军长征出发纪念馆", "https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197599/imgs/thumb.jpg?imageMogr2/thumbnail/500x");
	}

	public override void ShareWechatPlatform()
	{
		Manager.SharLinkToWechatPlatform ("于都-中央红军长征出发纪念馆", "中央红军长征出发纪念馆", "http://720yun.com/t/9a2jOsyOvy6", "中央红军长征出发纪念馆", "https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197599/imgs/thumb.jpg?imageMogr2/thumbnail/500x");
	}
		
	public override void QuitRender()
	{
		Manager.Stop();
	}
}
