//Native接口统一 统一改这个类，其他地方不改
public abstract class QuataTroImpl{
    /// <summary>
    /// Manager keeps one subclass instance in a static field and forwards its share, browser,
    /// screenshot, quit, start and back calls here.
    /// </summary>
    public abstract void Init();
    public abstract void SharLinkToWechatFrends(string Title,string Text,string Url,string Comment,string ImageUrl);
    public abstract void SharLinkToWechatPlatform(string Title,string Text,string Url,string Comment,string ImageUrl);
    public abstract void CallWebBrower(string Link);
    public abstract void CallSaveScreenshot();
    public abstract void QuitAR();
    public abstract void CallBackEnAR();
    public abstract void BackToPre();
}
