/*
 * Implements the native bridge without native calls: both share methods and QuitAR do nothing, and
 * every other method only writes its own name to the Unity log.
 */
using UnityEngine;

public class windowsImpl : QuataTroImpl {
	public windowsImpl(){
		
	}
    public override void Init(){
        Debug.Log("Init");
	}
    public override void SharLinkToWechatFrends(string Title,string Text,string Url,string Comment,string ImageUrl)
    {
    }

    public override void SharLinkToWechatPlatform(string Title,string Text,string Url,string Comment,string ImageUrl)
    {
    }
    /// <summary>
    /// The link argument is ignored; only the method name is logged.
    /// </summary>
    public override void CallWebBrower(string Link)
    {
		Debug.Log("CallWebBrower");
		
    }

    public override void CallSaveScreenshot(){
	   Debug.Log("CallSaveScreenshot");
	}
    public override void QuitAR(){
	}
    public override void CallBackEnAR(){
		Debug.Log("CallBackEnAR");
	}
    public override void BackToPre(){
		Debug.Log("BackToPre");
    }
}
