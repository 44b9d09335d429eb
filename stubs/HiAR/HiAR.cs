// Stand-in for the HiAR SDK (camera and image recognition), which cannot be had here: the SDK's part
// that the scripts call.
using UnityEngine;

public class HiARCamera : MonoBehaviour { }

public class TargetManager : MonoBehaviour { }

public class HiAREngine : MonoBehaviour
{
    public enum DeviceDirection { BACK, FRONT, EXTERNAL }

    public static HiAREngine instance;
    bool paused;

    public DeviceDirection CameraDirection { get; private set; }

    void Awake()
    {
        instance = this;
    }

    public void ResetCameraDirection(DeviceDirection direction) { CameraDirection = direction; }
    public void PauseRecognition() { paused = true; }
    public void ResumeRecognition() { paused = false; }
}

public class RecoResult
{
    public hiscene.KeyType keyType;
    public string KeyId;
    public int Width, Height;
}

public abstract class TartgetDynamic : MonoBehaviour
{
    public abstract void OnDynamicReco(RecoResult recoResult);

    /// <summary>Binds the target on gameObject to keyId: seeing that image now finds it.</summary>
    protected void bindingGameObject(GameObject gameObject, string keyId)
    {
        gameObject.GetComponent<hiscene.Target>().KeyId = keyId;
    }
}

namespace hiscene
{
    public enum KeyType { KEY_IMG }

    /// <summary>An image target, keyed by the image it stands for; the scene sets the key.</summary>
    public abstract class Target : MonoBehaviour
    {
        public string KeyId;
        public float PixelWidth, PixelHeight;

    }
}
