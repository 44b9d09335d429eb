/*
 * Drives the scripts through the example's scene and the stubs, then checks what they leave
 * behind. Before each test the constructor reloads that scene, which destroys every earlier object
 * and pending Invoke. It then runs one frame so that Start has run, and empties the activity's
 * call record so that each test reads only its own calls. The assertions read what the stubs kept:
 * the activity calls, HasQuit, PlayerPrefs and the PNG on disk. They also read activeSelf on the
 * scene's objects.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: Manager keeps its state in statics, so the tests run one at a time, each on the
// example's scene loaded afresh.
public class JobTests
{
    /// <summary>
    /// The exact text expected inside showShare(...) for the museum site, compared as one string.
    /// </summary>
    const string Museum = "于都-中央红军长征出发纪念馆, 中央红军长征出发纪念馆, http://720yun.com/t/9a2jOsyOvy6, 中央红军长征出发纪念馆, https://ssl-thumb.720static.com/@/resource/prod/4e3i58f71f8/608269OOj1f/2197599/imgs/thumb.jpg?imageMogr2/thumbnail/500x";
    readonly Manager manager;
    readonly TakePicture picture;
    readonly Transform toolbar, recognized, targets;

    public JobTests()
    {
        Program.LoadScene();
        Engine.Frame();
        AndroidJavaObject.Asked.Clear();
        // GameObject.Find skips objects that are not active in the hierarchy, so only the active
        // roots are looked up that way. CanvasRecognized starts inactive and is reached through
        // its parent's Find instead.
        manager = GameObject.Find("Manager").GetComponent<Manager>();
        picture = GameObject.Find("Main Camera").GetComponent<TakePicture>();
        toolbar = GameObject.Find("Canvastoolbar").transform;
        recognized = toolbar.Find("CanvasRecognized");
        targets = GameObject.Find("ImageTargets").transform;
    }

    /// <summary>
    /// A size of 0 × 0, since only the key matters to these tests.
    /// </summary>
    static void See(string key) { HiAREngine.instance.Recognize(key, 0, 0); }
    /// <summary>
    /// These helpers read activeSelf, not activeInHierarchy, so they report an object's own switch
    /// even under a hidden parent.
    /// </summary>
    bool Shown(string name) { return toolbar.Find(name).gameObject.activeSelf; }
    bool ShareShown(string button) { return recognized.Find(button).gameObject.activeSelf; }
    bool ContentShown(string key) { return targets.Find(key).GetChild(0).gameObject.activeSelf; }

    [Fact]
    public void StartUpDeletesEveryCachedFileAndKeepsTheFolders()
    {
        // The stub's reachability comes from this machine's network interfaces, so this test fails
        // on a machine with no network.
        Assert.NotEqual(NetworkReachability.NotReachable, Application.internetReachability);
        string folder = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "cache")).FullName;
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "top.txt"), "x");
        File.WriteAllText(Path.Combine(folder, "inner.txt"), "x");
        // Reloading runs the scripts' start-up again. Afterwards no file may remain at any depth
        // under the folder, while the subfolder itself must still exist.
        Program.LoadScene();
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*", SearchOption.AllDirectories));
        Assert.True(Directory.Exists(folder));
    }

    [Fact]
    public void StartARShowsTheTopBarAndResumesRecognition()
    {
        // SetNoAR first puts the scene on the start screen. Single then demands exactly one
        // activity call from starting AR.
        manager.SetNoAR();
        manager.OnBtnStartARClick();
        Assert.False(manager.CanvasInit.gameObject.activeSelf);
        Assert.True(Shown("CanvasTopbar"));
        Assert.False(Shown("CanvasRecognized"));
        Assert.Equal("CallBackEnAR()", AndroidJavaObject.Asked.Single());
        See("museum");
        Assert.True(ContentShown("museum"));
    }

    [Fact]
    public void RecognisingASiteShowsItsContentAndNarrationAndPausesRecognition()
    {
        See("museum");
        Assert.True(ContentShown("museum"));
        Assert.Equal("museum narration", Manager.music.clip.name);
        Assert.True(Manager.music.isPlaying);
        Assert.Same(Manager.btnPlay.btnPlay, Manager.btnPlay.btn.material);
        Assert.True(Shown("CanvasRecognized"));
        Assert.False(Shown("CanvasTopbar"));
        // The first find has paused recognition, so the stub's Recognize returns at once and the
        // narration stays the museum's.
        See("markSquare");
        Assert.False(ContentShown("markSquare"));
        Assert.Equal("museum narration", Manager.music.clip.name);
    }

    [Fact]
    public void PlayPausesTheNarrationAndPlaysItAgain()
    {
        See("museum");
        // Each click toggles: the first pauses and shows the pause material, the second plays
        // again.
        Manager.btnPlay.OnClick();
        Assert.False(Manager.music.isPlaying);
        Assert.Same(Manager.btnPlay.btnPause, Manager.btnPlay.btn.material);
        Manager.btnPlay.OnClick();
        Assert.True(Manager.music.isPlaying);
        Assert.Same(Manager.btnPlay.btnPlay, Manager.btnPlay.btn.material);
    }

    [Fact]
    public void ShareToFriendsSendsTheSitesLinkAndDoesNothingBeforeRecognition()
    {
        // Called before any site is recognised, sharing must reach the activity not at all.
        manager.OnbtnShareFrends();
        Assert.Empty(AndroidJavaObject.Asked);
        See("museum");
        manager.OnbtnShareFrends();
        Assert.Equal("showShare(Wechat, " + Museum + ")", AndroidJavaObject.Asked.Single());
    }

    [Fact]
    public void ShareToMomentsSendsTheSitesLink()
    {
        See("museum");
        manager.OnbtnShareWechatPlatform();
        Assert.Equal("showShare(WechatMoments, " + Museum + ")", AndroidJavaObject.Asked.Single());
    }

    [Theory]
    [InlineData("Books")]
    [InlineData("EastGateCross")]
    [InlineData("HeHouse")]
    public void ASiteWithoutSharingHidesTheShareButtonsUntilBack(string site)
    {
        See(site);
        Assert.False(ShareShown("btnShareFrends"));
        Assert.False(ShareShown("btnShareWechatPlatform"));
        // Going back must bring both share buttons back for the next site.
        manager.onBtnBackToResumeRecognition();
        Assert.True(ShareShown("btnShareFrends"));
        Assert.True(ShareShown("btnShareWechatPlatform"));
    }

    [Fact]
    public void BackStopsTheNarrationHidesTheContentAndScansAgain()
    {
        See("museum");
        manager.onBtnBackToResumeRecognition();
        Assert.False(Manager.music.isPlaying);
        Assert.False(ContentShown("museum"));
        Assert.True(Shown("CanvasTopbar"));
        Assert.False(Shown("CanvasRecognized"));
        Assert.Equal("CallBackEnAR()", AndroidJavaObject.Asked.Single());
        // A different site is found after going back, which proves recognition was resumed.
        See("Books");
        Assert.True(ContentShown("Books"));
    }

    [Fact]
    public void CloseARShowsTheStartScreenAndPausesRecognition()
    {
        manager.OnBtnStartARClick();
        See("museum");
        manager.SetNoAR();
        Assert.True(manager.CanvasInit.gameObject.activeSelf);
        Assert.False(ContentShown("museum"));
        Assert.False(Shown("CanvasRecognized"));
        Assert.False(Shown("CanvasTopbar"));
        // After SetNoAR the stub ignores Recognize, so no content appears.
        See("Books");
        Assert.False(ContentShown("Books"));
    }

    [Fact]
    public void BackToThePreviousPageAsksTheActivity()
    {
        manager.BackToPre();
        Assert.Equal("BackToPre()", AndroidJavaObject.Asked.Single());
    }

    [Fact]
    public void QuitEndsThePlayer()
    {
        // The stub's Application.Quit only sets HasQuit.
        manager.ARQuit();
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void TakingAPictureSavesAPngOfTheScreenAndShowsIt()
    {
        // The stored path is cleared first, so the file read below can only come from the path
        // that btnTakePicture stores.
        PlayerPrefs.SetString("PicturePath", "");
        picture.btnTakePicture();
        byte[] png = File.ReadAllBytes(PlayerPrefs.GetString("PicturePath"));
        // The first four bytes of the PNG signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        // In a PNG the width and height follow the 8-byte signature and the IHDR chunk's length
        // and type, as big-endian 32-bit numbers. For 1080 the width bytes are 0, 0, 4, 56.
        Assert.Equal(Screen.width, png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]);
        Assert.Equal(Screen.height, png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]);
        Assert.True(picture.Screenshot.gameObject.activeSelf);
        Assert.NotNull(picture.Screenshot.texture);
        Assert.True(Shown("CanvasRecognized"));
        Assert.True(Shown("CanvasTopbar"));
    }

    [Fact]
    public void SavingThePictureHandsItsPathToTheActivity()
    {
        // The path is set directly, so no picture has to be taken; btnSave must pass it on
        // unchanged.
        PlayerPrefs.SetString("PicturePath", "/photos/Screenshot.png");
        picture.btnSave();
        Assert.Equal("CallSaveScreenshot(/photos/Screenshot.png)", AndroidJavaObject.Asked.Single());
    }

    [Fact]
    public void SwitchingCameraGoesToTheExternalOneAndBack()
    {
        // The camera starts at BACK, the enum's first value. Two switches must go to EXTERNAL and
        // then back.
        picture.ChangeCamera();
        Assert.Equal(HiAREngine.DeviceDirection.EXTERNAL, HiAREngine.instance.CameraDirection);
        picture.ChangeCamera();
        Assert.Equal(HiAREngine.DeviceDirection.BACK, HiAREngine.instance.CameraDirection);
    }

    [Theory]
    [InlineData("fire", "http://player.youku.com/embed/XMTg0MDg5Nzc2NA==")]
    [InlineData("Start", "http://player.youku.com/embed/XMTg0MDg5OTIyNA==")]
    [InlineData("CallWebBrower", "http://www.demo-site.example/")]
    public void ALinkObjectShownOpensItsLink(string key, string link)
    {
        // Finding the key shows its content, and that alone must ask the activity to open the
        // given link, once.
        See(key);
        Assert.Equal("CallWebBrower(" + link + ")", AndroidJavaObject.Asked.Single());
    }

    [Fact]
    public void DownloadProgressFillsTheBarAndShowsWholePercents()
    {
        Manager.Set_ProcessVisiable(true);
        // 0.999 fills the bar as it stands, while the text drops the fraction: 99.9 shows as "99
        // %", not 100.
        Manager.Set_ProcessPercent(0.999f);
        Process process = toolbar.Find("ProcessCanvas").GetComponent<Process>();
        Assert.True(Shown("ProcessCanvas"));
        Assert.Equal(0.999f, process.ProcessImage.fillAmount);
        Assert.Equal("99 %", process.ProcessText.text);
    }

    [Fact]
    public void LogLineShowsTheText()
    {
        Manager.SetLog("hello");
        Assert.Equal("hello", recognized.Find("LogText").GetComponent<Text>().text);
    }

    [Fact]
    public void ScanLineMovesDownEachStepAndReturnsOncePastTheScreen()
    {
        RectTransform line = GameObject.Find("scan").GetComponent<RectTransform>();
        // The constructor's one frame has already moved the line one step of 5.
        Assert.Equal(-5, line.anchoredPosition.y);
        Engine.Frame();
        Assert.Equal(-10, line.anchoredPosition.y);
        // With the example's 1920 height, the line goes from -1920 to -1925 on one frame, then
        // back to 0 on the next.
        line.anchoredPosition = new Vector2(0, -Screen.height);
        Engine.Frame();
        Assert.Equal(-Screen.height - 5, line.anchoredPosition.y);
        Engine.Frame();
        Assert.Equal(0, line.anchoredPosition.y);
    }

    [Fact]
    public void AnImageWithoutATargetGetsANewBoundTargetWithACube()
    {
        // A key with no target goes to TartgetDynamic, which builds a target named "New Game
        // Object" under ImageTargets with a Cube as its first child. The 500 × 300 image gives
        // pixel sizes of 5 and 3, checked to three decimals.
        HiAREngine.instance.Recognize("NEWKEY", 500, 300);
        ImageTargetBehaviour target = targets.Find("New Game Object").GetComponent<ImageTargetBehaviour>();
        Assert.Equal("NEWKEY", target.KeyId);
        Assert.Equal(5f, target.PixelWidth, 3);
        Assert.Equal(3f, target.PixelHeight, 3);
        Assert.Equal("Cube", target.transform.GetChild(0).gameObject.name);
        Assert.True(Shown("CanvasRecognized"));
        int count = targets.childCount;
        manager.onBtnBackToResumeRecognition();
        // The second sighting finds the target bound before by its KeyId. No new child is created,
        // and the Cube is shown again.
        HiAREngine.instance.Recognize("NEWKEY", 500, 300);
        Assert.Equal(count, targets.childCount);
        Assert.True(target.transform.GetChild(0).gameObject.activeSelf);
    }
}
