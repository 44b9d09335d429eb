// The example host: it does Unity's part for the scripts in src/. It loads the scene, lets frames
// pass, passes on the player's actions read from standard input, one a line, and after each prints
// one line of what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Printed in place of a screen line when the action word is not known.
    /// </summary>
    const string Actions = "actions: start, see KEY [W H], play, friends, moments, photo, save, camera, back, noar, pre, quit, progress P, log TEXT, wait S";
    /// <summary>
    /// Set by LoadScene and then read by Act and Show, so LoadScene must run before either of them.
    /// </summary>
    static Manager manager;
    static TakePicture picture;
    static Transform toolbar, recognized, targets;
    static RectTransform scanLine;
    static Text progressText, logText;

    /// <summary>
    /// The scene, with the names that the scripts look up. The art is blank placeholders named after
    /// what they stand for.
    /// </summary>
    public static void LoadScene()
    {
        // Engine.LoadScene destroys the previous objects and runs this builder while loading is
        // set, so no Awake or OnEnable runs yet. That lets every script field below be filled
        // before any script wakes. Afterwards it activates the active roots and their active
        // children.
        Engine.LoadScene(() =>
        {
            // The screenshot's size and the scan line's wrap follow this size, as the tests check.
            Screen.SetResolution(1080, 1920, true);
            toolbar = Add(null, "Canvastoolbar").transform;
            // Created inactive, so these canvases and their children stay asleep until something
            // activates them.
            GameObject topbar = Add(toolbar, "CanvasTopbar", false);
            GameObject processCanvas = Add(toolbar, "ProcessCanvas", false);
            Process process = processCanvas.AddComponent<Process>();
            // The same Text is kept here so that Show can print it.
            process.ProcessText = progressText = Add(processCanvas.transform, "ProcessText").AddComponent<Text>();
            process.ProcessImage = Add(processCanvas.transform, "ProcessImage").AddComponent<Image>();
            recognized = Add(toolbar, "CanvasRecognized", false).transform;
            GameObject play = Add(recognized, "btnPlay");
            btnPlayControl control = play.AddComponent<btnPlayControl>();
            control.btn = play.AddComponent<Image>();
            // The materials are named so that Show can print which one the play button holds.
            control.btnPlay = new Material { name = "btnPlay" };
            control.btnPause = new Material { name = "btnPause" };
            Add(recognized, "btnShareFrends").AddComponent<Button>();
            Add(recognized, "btnShareWechatPlatform").AddComponent<Button>();
            logText = Add(recognized, "LogText").AddComponent<Text>();

            GameObject managerObject = Add(null, "Manager");
            managerObject.AddComponent<AudioSource>();
            manager = managerObject.AddComponent<Manager>();
            manager.CanvasInit = Add(null, "CanvasInit").AddComponent<Canvas>();
            manager.CanvasTopbar = topbar.AddComponent<Canvas>();
            manager.CanvasRecognized = recognized.gameObject.AddComponent<Canvas>();

            Add(null, "camera background").AddComponent<Camera>();
            GameObject mainCamera = Add(null, "Main Camera");
            picture = mainCamera.AddComponent<TakePicture>();
            picture.mainCamera = mainCamera.AddComponent<Camera>();
            picture.Screenshot = Add(toolbar, "Screenshot", false).AddComponent<RawImage>();
            GameObject hiar = Add(null, "HiAR");
            hiar.AddComponent<HiARCameraBehaviour>();
            hiar.AddComponent<HiAREngineBehaviour>();
            hiar.AddComponent<TargetManagerBehaviour>();
            // AddComponent<RectTransform> replaces the object's Transform, so scanLine is the
            // transform whose anchoredPosition Show prints.
            GameObject line = Add(null, "scan");
            scanLine = line.AddComponent<RectTransform>();
            line.AddComponent<scan>();

            // Show walks this object's children to find the site whose content is shown.
            targets = Add(null, "ImageTargets").transform;
            // Receives the result when Recognize is given a key that no target holds.
            Add(targets, "TartgetDynamic").AddComponent<TartgetDynamicBehaviour>();
            Site("museum").AddComponent<museum>().sound = Narration("museum");
            Site("markSquare").AddComponent<markSquare>().sound = Narration("markSquare");
            Site("gatherSquare").AddComponent<gatherSquare>().sound = Narration("gatherSquare");
            Site("ThemeStature").AddComponent<ThemeStature>().sound = Narration("ThemeStature");
            Site("MeorialTabletCanvas").AddComponent<MeorialTabletCanvas>().sound = Narration("MeorialTabletCanvas");
            Site("LogoCanvas").AddComponent<LogoCanvas>().sound = Narration("LogoCanvas");
            Site("Books").AddComponent<Books>().sound = Narration("Books");
            Site("EastGateCross").AddComponent<EastGateCross>().sound = Narration("EastGateCross");
            Site("HeHouse").AddComponent<HeHouse>().sound = Narration("HeHouse");
            // These three sites get no narration clip.
            Site("fire").AddComponent<fire>();
            Site("Start").AddComponent<Start>();
            Site("CallWebBrower").AddComponent<CallWebBrower>();
        });
    }

    /// <summary>
    /// A null parent makes a root. SetActive here runs no OnEnable, since the scene is still
    /// loading.
    /// </summary>
    static GameObject Add(Transform parent, string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    // An image target keyed by the site's name; its first child, inactive, holds the site's content.
    static GameObject Site(string key)
    {
        // The key becomes the target's KeyId, which is how HiAREngine.Recognize finds it.
        GameObject target = Add(targets, key);
        target.AddComponent<ImageTargetBehaviour>().KeyId = key;
        return Add(target.transform, key + " content", false);
    }

    static AudioClip Narration(string site)
    {
        // A clip with no samples, only a name for Show to print.
        return new AudioClip { name = site + " narration" };
    }

    static void Main()
    {
        LoadScene();
        // One frame before the first line so that every Start has run.
        Engine.Frame();
        Show();
        string line;
        // The loop ends on end of input or once the quit action has set HasQuit.
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            // Splits at the first space only: "log hello world" gives "log" and "hello world". An
            // empty line gives "" and falls to the list of actions.
            string[] words = line.Trim().Split(' ', 2);
            try
            {
                if (!Act(words[0], words.Length > 1 ? words[1] : ""))
                {
                    Console.WriteLine(Actions);
                    // An unknown action runs no frame and prints no screen line.
                    continue;
                }
            }
            catch (Exception e)
            {
                // As Unity logs an exception thrown by a tap's handler.
                Console.Error.WriteLine(e);
            }
            // Runs even after an exception, so the frame and the screen line follow every known
            // action.
            Engine.Frame();
            Show();
        }
    }

    static bool Act(string action, string rest)
    {
        string[] args = rest.Split(' ');
        switch (action)
        {
            case "start": manager.OnBtnStartARClick(); break;
            // Width and height are used only when both are given. "see museum 500" passes 0 and 0,
            // and a word that is not a number throws for Main to log.
            case "see": HiAREngine.instance.Recognize(args[0], args.Length > 2 ? int.Parse(args[1]) : 0, args.Length > 2 ? int.Parse(args[2]) : 0); break;
            case "play": Manager.btnPlay.OnClick(); break;
            case "friends": manager.OnbtnShareFrends(); break;
            case "moments": manager.OnbtnShareWechatPlatform(); break;
            case "photo": picture.btnTakePicture(); break;
            case "save": picture.btnSave(); break;
            case "camera": picture.ChangeCamera(); break;
            case "back": manager.onBtnBackToResumeRecognition(); break;
            case "noar": manager.SetNoAR(); break;
            case "pre": manager.BackToPre(); break;
            case "quit": manager.ARQuit(); break;
            case "progress":
                Manager.Set_ProcessVisiable(true);
                // The invariant culture makes "0.5" parse with a dot whatever the machine's
                // locale.
                Manager.Set_ProcessPercent(float.Parse(rest, CultureInfo.InvariantCulture));
                break;
            case "log": Manager.SetLog(rest); break;
            // Runs round(S / 0.02) frames: "wait 1" runs 50, and Main then adds one more.
            case "wait": Engine.Wait(float.Parse(rest, CultureInfo.InvariantCulture)); break;
            default: return false;
        }
        return true;
    }

    static void Show()
    {
        // Canvases listed in a fixed order; Show prints the names of the active ones in that
        // order.
        GameObject[] canvases = { manager.CanvasInit.gameObject, manager.CanvasTopbar.gameObject, recognized.gameObject, toolbar.Find("ProcessCanvas").gameObject, picture.Screenshot.gameObject };
        string content = "none";
        for (int i = 0; i < targets.childCount; i++)
        {
            ImageTargetBehaviour target = targets.GetChild(i).GetComponent<ImageTargetBehaviour>();
            // Children without an ImageTargetBehaviour, such as TartgetDynamic, are skipped. Where
            // several contents are active, the last in child order wins.
            if (target != null && target.transform.GetChild(0).gameObject.activeSelf)
            {
                // For example "museum (museum content)", or "NEWKEY 5 x 3 (Cube)" for a target
                // built by TartgetDynamic from a 500 × 300 image.
                content = target.KeyId + (target.PixelWidth > 0 ? " " + target.PixelWidth + " x " + target.PixelHeight : "") + " (" + target.transform.GetChild(0).gameObject.name + ")";
            }
        }
        AudioSource music = Manager.music;
        Console.WriteLine("shown: " + string.Join(" ", canvases.Where(go => go.activeSelf).Select(go => go.name))
            + " | content: " + content
            + " | narration: " + (music.clip == null ? "none" : music.clip.name + (music.isPlaying ? " playing" : " stopped"))
            + " | play button: " + Manager.btnPlay.btn.material?.name
            + " | share: friends " + Shown("btnShareFrends") + ", moments " + Shown("btnShareWechatPlatform")
            + " | progress: " + progressText.text + " | log: " + logText.text
            + " | scan: " + scanLine.anchoredPosition.y + " | camera: " + HiAREngine.instance.CameraDirection);
    }

    static string Shown(string button)
    {
        // Finds a direct child even while inactive.
        return recognized.Find(button).gameObject.activeSelf ? "on" : "off";
    }
}
