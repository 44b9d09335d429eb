/*
 * Android implementation of QuataTroImpl that forwards platform requests to methods on the current
 * Unity activity through JNI. The constructor fetches the activity once into QuataTro. Every
 * override except Init and QuitAR calls a Java method by name on it, so each name and argument
 * list must match a method the activity defines. Both share calls use the same Java method and
 * differ only in the first, platform-name argument.
 */
using UnityEngine;
using System;

public class AndroidImpl : QuataTroImpl
{
    AndroidJavaObject QuataTro;

    public AndroidImpl()
    {
        try
        {
            // currentActivity is UnityPlayer's static field holding the activity that runs the
            // Unity player.
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            QuataTro = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        }
        catch (Exception e)
        {
            // On failure the exception is logged and QuataTro stays null, so later Call invocations
            // throw.
            Debug.LogError(e + " Exception caught.");
        }
    }



    public override void Init()
    {

    }
    //分享
    public override void SharLinkToWechatFrends(string Title, string Text, string Url, string Comment, string ImageUrl)
    {

        QuataTro.Call("showShare",
                            "Wechat",
                            Title,
                            Text,
                            Url,
                            Comment,
                            ImageUrl);

    }

    public override void SharLinkToWechatPlatform(string Title, string Text, string Url, string Comment, string ImageUrl)
    {

        QuataTro.Call("showShare",
                            "WechatMoments",
                            Title,
                            Text,
                            Url,
                            Comment,
                            ImageUrl);
    }
    //返回上一级
    public override void BackToPre()
    {
        QuataTro.Call("BackToPre");
    }
    public override void CallBackEnAR()
    {
        QuataTro.Call("CallBackEnAR");
    }
    public override void CallSaveScreenshot()
    {
        // Sends whatever path is stored under the PicturePath preference key, so that key has to
        // be written before this call.
        QuataTro.Call("CallSaveScreenshot", PlayerPrefs.GetString("PicturePath"));
    }
    public override void CallWebBrower(string Link)
    {
        QuataTro.Call("CallWebBrower", Link);
    }

    public override void QuitAR()
    {
        // Quits through Unity, not through the activity like the other overrides.
        Application.Quit();
    }
}
