// Stand-in for the HiAR SDK (camera and image recognition), which cannot be had here. Recognize
// stands for the camera seeing an image; the rest is the SDK's part that the scripts call.
using System.Linq;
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

    /// <summary>
    /// The camera sees the image keyId of width × height pixels. Unless recognition is paused, the
    /// target bound to keyId is told that it was found; where none is, the scene's TartgetDynamic
    /// gets the result first, to create and bind one.
    /// </summary>
    public void Recognize(string keyId, int width, int height)
    {
        if (paused) return;
        hiscene.Target target = Target(keyId);
        if (target == null)
        {
            TartgetDynamic dynamic = Engine.objects.Select(go => go.GetComponent<TartgetDynamic>()).FirstOrDefault(d => d != null);
            dynamic?.OnDynamicReco(new RecoResult { keyType = hiscene.KeyType.KEY_IMG, KeyId = keyId, Width = width, Height = height });
            target = Target(keyId);
        }
        target?.OnTargetFound();
    }

    static hiscene.Target Target(string keyId)
    {
        return Engine.objects.Select(go => go.GetComponent<hiscene.Target>()).FirstOrDefault(t => t != null && t.KeyId == keyId);
    }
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

        /// <summary>The SDK calls this when the camera finds the target's image.</summary>
        public abstract void OnTargetFound();
    }
}
