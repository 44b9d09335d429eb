/*
 * Scene component that hands Manager its audio clip whenever enabled and shares one fixed link
 * through Manager's friend and platform share calls. Share-button visibility is never touched.
 */
using UnityEngine;

public class markSquare : ARBase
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
		// Arguments run Title, Text, Url, Comment, ImageUrl; the platform call below uses
		// identical literals, so any edit must be made in both.
		Manager.SharLinkToWechatFrends ("于都-中央红军长征出发纪念广场", "中央红军长征出发纪念广场", "http://720yun.com/t/cd3jOsywem5", "中央红军长征出发纪念广场", "https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197578/imgs/thumb.jpg?imageMogr2/thumbnail/500x");
	}

	public override void ShareWechatPlatform()
	{
		Manager.SharLinkToWechatPlatform ("于都-中央红军长征出发纪念广场", "中央红军长征出发纪念广场", "http://720yun.com/t/cd3jOsywem5", "中央红军长征出发纪念广场", "https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197578/imgs/thumb.jpg?imageMogr2/thumbnail/500x");
	}

	public override void QuitRender()
	{
		Manager.Stop();
	}
}
