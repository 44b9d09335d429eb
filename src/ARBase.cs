/*
 * Declares the abstract hooks for share-button visibility, the two share actions, and quitting
 * rendering.
 */
using UnityEngine;

public abstract class ARBase : MonoBehaviour {

    public abstract void ButtonVisiable(bool Enable);
    public abstract void ShareFrends();
    public abstract void ShareWechatPlatform();
    public abstract void QuitRender();
}
