/*
 * Captures the AR view by rendering the camera background and the main camera into one texture. It
 * shows the result in a RawImage and writes it as a PNG at a per-platform path, stored in
 * PlayerPrefs under PicturePath. btnTakePicture drives the capture and reopens the toolbar
 * canvases, while gallery saving goes to Manager's bridge and camera switching to HiAREngine.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class TakePicture : MonoBehaviour
{
    public RawImage Screenshot;

    public Button btnResumeRecognition;
    public Button btnShareFrends;
    public Button btnShareWechatPlatform;
    public Button btnPause;
    WaitForSeconds shortWait;
    public Camera mainCamera;
    Texture2D lastScreenshot;

    void Awake()
    {
        shortWait = new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// camera renders first and camera2 second into the same RenderTexture. ReadPixels reads from
    /// RenderTexture.active, so that is set before the copy. Both camera targets and the active
    /// texture are cleared afterwards so the cameras draw to the screen again.
    /// </summary>
    Texture2D CaptureCamera(Camera camera, Camera camera2, Rect rect)
    {
        // camera.targetTexture屏幕截图需要的
        RenderTexture rt = new RenderTexture((int)rect.width, (int)rect.height, -1);
        camera.targetTexture = rt;
        camera.Render();
        camera2.targetTexture = rt;
        camera2.Render();
    
        RenderTexture.active = rt;
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        screenShot.ReadPixels(rect, 0, 0);
        screenShot.Apply();

        camera.targetTexture = null;
        camera2.targetTexture = null;

        RenderTexture.active = null;
        GameObject.Destroy(rt);
        // Any failure while building the path or writing the file is swallowed; the texture is
        // still returned and PicturePath keeps its previous value.
        byte[] bytes = screenShot.EncodeToPNG();

        string filename = "Screenshot.png";
        try
        {
            var nPath = PathForFile(filename);
            SaveNativeFile(bytes, nPath);
            PlayerPrefs.SetString("PicturePath", nPath);
        }
        catch (Exception){
		}
        return screenShot;
    }
    public void SaveNativeFile(byte[] bytes, string path)
    {
        // FileMode.Create overwrites an existing file, so each capture replaces the previous
        // Screenshot.png.
        System.IO.FileStream _FileStream = new System.IO.FileStream(path, System.IO.FileMode.Create);
        _FileStream.Write(bytes, 0, bytes.Length);
        _FileStream.Flush();
        _FileStream.Close();
    }
    public void btnSave()
    {
 		Manager.CallSaveScreenshot();

    }
    /// <summary>
    /// On iOS, /a/b/Documents loses five characters to give /a/b/Docu, is cut at the last slash to
    /// /a/b, and gives /a/b/Documents/Screenshot.png. Android uses the parent of
    /// persistentDataPath, and other platforms the parent of dataPath, so C:/Game/Game_Data puts
    /// Screenshot.png in C:/Game.
    /// </summary>
    public  string PathForFile(string filename)
    {
        string path;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.Length - 5);

            path = path.Substring(0, path.LastIndexOf('/'));
            return System.IO.Path.Combine(System.IO.Path.Combine(path, "Documents"), filename);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            path = Application.persistentDataPath;
            path = path.Substring(0, path.LastIndexOf('/'));
            return System.IO.Path.Combine(path, filename);
        }
        else
        {
            path = Application.dataPath;
            path = path.Substring(0, path.LastIndexOf('/'));
            return System.IO.Path.Combine(path, filename);
        }
    }

    public void btnTakePicture()
    {
		// The previous texture is destroyed before the new capture, so repeated captures do not
		// keep old textures alive.
		if (lastScreenshot != null) Destroy(lastScreenshot);
		// The background camera must be an active object named camera background; the rectangle
		// covers the whole screen.
		Screenshot.texture=lastScreenshot=CaptureCamera(GameObject.Find("camera background").GetComponent<Camera>(),
		mainCamera,
        new Rect(0, 0, Screen.width, Screen.height));
        Screenshot.gameObject.SetActive(true);
        Transform transToolBar = GameObject.Find("Canvastoolbar").transform;
        Transform transCanvasRecognized = transToolBar.Find("CanvasRecognized");
        transCanvasRecognized.gameObject.SetActive(true);
        Transform transCanvasTopbar = transToolBar.Find("CanvasTopbar");
        transCanvasTopbar.gameObject.SetActive(true);
    }
    public void ChangeCamera()
    {
        // BACK or FRONT switches to EXTERNAL; any other direction, EXTERNAL included, switches to
        // BACK.
        if (HiAREngine.instance.CameraDirection == HiAREngine.DeviceDirection.BACK || HiAREngine.instance.CameraDirection == HiAREngine.DeviceDirection.FRONT)
        {
            HiAREngine.instance.ResetCameraDirection(HiAREngine.DeviceDirection.EXTERNAL);
        }
        else
        {
            HiAREngine.instance.ResetCameraDirection(HiAREngine.DeviceDirection.BACK);
        }
    }
}
