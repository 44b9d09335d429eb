/*
 * Scene controller for an AR viewer. It keeps the audio source, the play button and the native
 * bridge in static fields, so other scripts act through its static methods instead of holding a
 * reference. Awake clears cached files when a network is reachable, finds the play button and
 * creates the bridge. Start finds the progress canvas, so the static progress methods work only
 * after Start has run. Recognized content comes in through AddGameObject, and the hide, share and
 * back handlers later act on that object's first child through SendMessage.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public class Manager : MonoBehaviour
{

    [Tooltip("开始AR提示文字及按钮、点击识别")]
    public Canvas CanvasInit;
    public Canvas CanvasTopbar;
    /// <summary>
    /// Bridge to native operations, assigned in Awake; every static method that forwards to it
    /// needs Awake to have run first.
    /// </summary>
    static QuataTroImpl QuataTro;
    static GameObject ProcessCanvas;
    /// <summary>
    /// Content object set by AddGameObject and null until then; Hide returns early while it is
    /// null.
    /// </summary>
    static GameObject GO = null;
    public static AudioSource music;
    public static btnPlayControl btnPlay;
    public static bool IsCloudReco = false;
    public Button btnTakePicture;

    [Tooltip("识别到图像后的界面")]
    public Canvas CanvasRecognized;

    void Awake()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Recursively deletes every file under the persistent data folder but keeps the
            // folders, and runs only when some network is reachable.
            ClearCloudCache(Application.persistentDataPath);
        }

        music = GetComponent<AudioSource>();
        // Transform.Find matches direct children by name, so the button must sit exactly at
        // Canvastoolbar/CanvasRecognized/btnPlay for the playback methods to reach it.
        Transform transBtnPlay = GetGameObject("Canvastoolbar","CanvasRecognized", "btnPlay");

        if (transBtnPlay != null)
        {
            btnPlay = transBtnPlay.gameObject.GetComponent<btnPlayControl>();
        }
        QuataTro = new AndroidImpl();
    }

    /// <summary>
    /// Depth-first: subfolders are emptied before this folder's own files are deleted, and no
    /// directory is removed.
    /// </summary>
    void ClearCloudCache(string DirectoryPath)
    {
        DirectoryInfo info = new DirectoryInfo(DirectoryPath);
        DirectoryInfo[] dirInfos = info.GetDirectories();
        for (int i = 0; i < dirInfos.Length; i++)
        {
            ClearCloudCache(dirInfos[i].FullName);
        }
        foreach (FileInfo fileInfo in info.GetFiles())
        {
            System.IO.File.Delete(fileInfo.FullName);
        }
    }

    void Start()
    {
        // This runs in Start rather than Awake, so ProcessCanvas stays null until Start has run.
        InitProcessCanvasGameObject();
    }

    public static void SetLog(string LogString)
    {
        // Only the root is found with GameObject.Find, which returns active objects; the levels
        // below use Transform.Find, which also matches inactive children.
        Transform transToolBar = GameObject.Find("Canvastoolbar").transform;
        if (transToolBar != null)
        {
            Transform transCanvasRecognized = transToolBar.Find("CanvasRecognized");
            if (transCanvasRecognized != null)
            {
                Transform transLog = transCanvasRecognized.Find("LogText");
                if (transLog != null)
                {
                    Text LogText = transLog.gameObject.GetComponent<Text>();
                    LogText.text = LogString;
                }
            }
        }
    }

    void InitProcessCanvasGameObject()
    {
        Transform transProcessCanvas = GetGameObject("Canvastoolbar", "ProcessCanvas");
        if (transProcessCanvas != null)
        {
            ProcessCanvas = transProcessCanvas.gameObject;
        }
    }

    public static void Set_ProcessVisiable(bool Enable)
    {
        ProcessCanvas.SetActive(Enable);
    }

    public static void Set_ProcessPercent(float Percent)
    {

        // ProcessCanvas must already be set by Start; the percent goes to whatever SetProcess
        // handler its components define.
        ProcessCanvas.SendMessage("SetProcess", Percent);
    }

    public static void SharLinkToWechatFrends(string Title, string Text, string Url, string Comment, string ImageUrl)
    {
        // Forwards the five strings to the bridge unchanged, with no checks here.
        QuataTro.SharLinkToWechatFrends(Title, Text, Url, Comment, ImageUrl);

    }

    public static void SharLinkToWechatPlatform(string Title, string Text, string Url, string Comment, string ImageUrl)
    {
        QuataTro.SharLinkToWechatPlatform(Title, Text, Url, Comment, ImageUrl);

    }

    public void OnbtnShareWechatPlatform()
    {
        try
        {
            // The empty catch makes the click do nothing when GO is still null or has no child.
            GO.transform.GetChild(0).SendMessage("ShareWechatPlatform");
        }
        catch (Exception)
        {
        }
    }

    public void OnbtnShareFrends()
    {
        try
        {
            GO.transform.GetChild(0).SendMessage("ShareFrends");
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns Level_1/Level_2, or null when the second level is missing; the first level must be
    /// an active object found by name.
    /// </summary>
    static Transform GetGameObject(string Level_1, string Level_2)
    {
        Transform transToolBar = GameObject.Find(Level_1).transform;
        if (transToolBar != null)
        {
            Transform tranLevel_2 = transToolBar.Find(Level_2);
            if (tranLevel_2 != null)
            {
                return tranLevel_2;
            }
        }
        return null;
    }

    /// <summary>
    /// Three-level form of the lookup above; it returns null as soon as either lower level is
    /// missing.
    /// </summary>
    static Transform GetGameObject(string Level_1, string Level_2, string Level_3)
    {
        Transform transToolBar = GameObject.Find(Level_1).transform;
        if (transToolBar != null)
        {
            Transform tranLevel_2 = transToolBar.Find(Level_2);
            if (tranLevel_2 != null)
            {
                Transform tranLevel_3 = tranLevel_2.Find(Level_3);
                if (tranLevel_3 != null)
                {
                    return tranLevel_3;
                }
            }
        }
        return null;
    }

    public static void Set_btnPlay(bool Enable)
    {
        // The path is walked again on each call, so the button is found even while
        // CanvasRecognized is inactive.
        Transform transBtnPlay = GetGameObject("Canvastoolbar", "CanvasRecognized", "btnPlay");
        if (transBtnPlay != null)
        {
            transBtnPlay.gameObject.SetActive(Enable);
        }
    }
    public static void Set_btnShareFrends(bool Enable)
    {
        Transform transbtnShareFrends = GetGameObject("Canvastoolbar", "CanvasRecognized", "btnShareFrends");
        if (transbtnShareFrends != null)
        {
            transbtnShareFrends.gameObject.SetActive(Enable);
        }
    }
    public static void Set_btnShareWechatPlatform(bool Enable)
    {
        Transform transbtnShareWechatPlatform = GetGameObject("Canvastoolbar", "CanvasRecognized", "btnShareWechatPlatform");
        if (transbtnShareWechatPlatform != null)
        {
            transbtnShareWechatPlatform.gameObject.SetActive(Enable);
        }
    }

    public static void Set_AudioClip(AudioClip sound)
    {
        // A new clip starts playing at once and the button switches to its playing look, so the
        // icon matches the audio.
        music.clip = sound;
        music.Play();
        btnPlay.Set_Play();
    }
    public static void MediaPlayerPlayPause()
    {

        // If the source is playing, it pauses and shows the paused look; otherwise it resumes and
        // shows the playing look. Stop, Pause and Play below change only the audio, not the icon.
        if (music.isPlaying)
        {
            music.Pause();
            btnPlay.Set_Pause();
        }
        else
        {
            music.Play();
            btnPlay.Set_Play();
        }
    }
    public static void Stop()
    {
        music.Stop();
    }
    public static void Pause()
    {
        music.Pause();
    }
    public static void Play()
    {
        music.Play();
    }
    public static void Hide()
    {
        if (GO == null)
        {
            return;
        }
        // The first child is told to hide its buttons while it is still active, before the loop
        // deactivates every child, that one included.
        GO.transform.GetChild(0).SendMessage("ButtonVisiable", false);
        for (int i = 0; i < GO.transform.childCount; i++)
        {
            GO.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    public static void Set_CanvasRecognizedVisiable(bool Enable)
    {
        Transform transCanvasRecognized = Manager.GetGameObject("Canvastoolbar", "CanvasRecognized");
        if (transCanvasRecognized != null)
        {
            transCanvasRecognized.gameObject.SetActive(Enable);
        }
    }

    public static void Set_CanvasTopbarVisiable(bool Enable)
    {
        Transform transToolBar = GameObject.Find("Canvastoolbar").transform;
        if (transToolBar != null)
        {
            Transform transCanvasTopbar = transToolBar.Find("CanvasTopbar");
            if (transCanvasTopbar != null)
            {
                transCanvasTopbar.gameObject.SetActive(Enable);
            }
        }
    }

    public static void AddGameObject(GameObject go)
    {
        GO = go;
        // Recognition stays paused while content is shown; OnBtnStartARClick resumes it.
        HiAREngine.instance.PauseRecognition();
        Transform transToolBar = GameObject.Find("Canvastoolbar").transform;
        if (transToolBar != null)
        {
            Transform transCanvasTopbar = transToolBar.Find("CanvasTopbar");
            // These two lookups are not null-checked, so both children must exist under
            // Canvastoolbar.
            transCanvasTopbar.gameObject.SetActive(false);
            Transform transCanvasRecognized = transToolBar.Find("CanvasRecognized");
            transCanvasRecognized.gameObject.SetActive(true);
        }

        // Shows the content's buttons; the matching false call is sent in Hide.
        GO.transform.GetChild(0).SendMessage("ButtonVisiable", true);
    }
    public static void CallWebBrower(string Link)
    {
        QuataTro.CallWebBrower(Link);
    }
    public static void CallSaveScreenshot()
    {
        QuataTro.CallSaveScreenshot();
    }
    public void SetNoAR()
    {
        // Returns to the start screen: recognition paused, content hidden, and only CanvasInit
        // left visible.
        CanvasInit.gameObject.SetActive(true);
        HiAREngine.instance.PauseRecognition();
        Hide();
        CanvasRecognized.gameObject.SetActive(false);
        CanvasTopbar.gameObject.SetActive(false);
    }
    public void ARQuit()
    {
        QuataTro.QuitAR();
    }
    public void OnBtnStartARClick()
    {
        CanvasInit.gameObject.SetActive(false);
        // Recognition resumes before the top bar shows, and the recognized canvas stays hidden
        // until AddGameObject opens it.
        HiAREngine.instance.ResumeRecognition();
        CanvasTopbar.gameObject.SetActive(true);
        CanvasRecognized.gameObject.SetActive(false);
        // The native side learns AR has started only after the Unity UI has switched.
        QuataTro.CallBackEnAR();

    }
    public void onBtnBackToResumeRecognition()
    {
        // Needs GO from AddGameObject. The content is told to stop rendering before it is hidden,
        // and then the normal start path resumes scanning.
        GO.transform.GetChild(0).SendMessage("QuitRender");
        Hide();
        CanvasRecognized.gameObject.SetActive(false);
        OnBtnStartARClick();
    }
    public void BackToPre()
    {
        QuataTro.BackToPre();
    }


    // Update is called once per frame
    void Update()
    {
    }
}
