/*
 * iOS implementation of QuataTroImpl in which only screenshot saving and quitting reach native
 * code, through functions bound via the __Internal import. The remaining overrides either log
 * their own name or do nothing, ignoring all arguments.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class iOSImpl : QuataTroImpl
{

    /// <summary>
    /// __Internal binds to functions compiled into the app itself, so _SavePhoto and _QuitAR must
    /// be defined in its native code.
    /// </summary>
    [DllImport("__Internal")]
    public static extern void _SavePhoto(string pathIOS);
    [DllImport("__Internal")]
    public static extern void _QuitAR();
    public override void BackToPre()
    {
        Debug.Log("BackToPre");
    }

    public override void CallBackEnAR()
    {
        Debug.Log("CallBackEnAR");
    }

    public override void CallSaveScreenshot()
    {
        // Passes the path stored under the PicturePath preference key, as the Android version
        // does.
        _SavePhoto(PlayerPrefs.GetString("PicturePath"));
    }
    public override void CallWebBrower(string Link)
    {

    }

    public override void Init()
    {
        Debug.Log("Init");
    }

    public override void SharLinkToWechatFrends(string Title, string Text, string Url, string Comment, string ImageUrl)
    {
        Debug.Log("SharLinkToWechatFrends");
    }

    public override void SharLinkToWechatPlatform(string Title, string Text, string Url, string Comment, string ImageUrl)
    {
        Debug.Log("SharLinkToWechatPlatform");
    }

    public override void QuitAR()
    {
        Debug.Log("QuitAR");
        _QuitAR();
    }
}
