/*
 * Turns a dynamic recognition result into a new target object at runtime. It sizes the target from
 * the result, places it under this behaviour's parent, attaches a cube and binds it to the
 * result's key.
 */
using UnityEngine;

public class TartgetDynamicBehaviour : TartgetDynamic
{
    public override void OnDynamicReco(RecoResult recoResult)
    {
        GameObject switchTarget = new GameObject();
        if (recoResult.keyType == hiscene.KeyType.KEY_IMG)
        {
            switchTarget.AddComponent<ImageTargetBehaviour>();
        }

        hiscene.Target target = switchTarget.GetComponent<hiscene.Target>();
        // Pixel sizes are scaled by 0.01, so a 640 by 480 result gives 6.4 by 4.8.
        target.PixelWidth = recoResult.Width * 0.01f;
        target.PixelHeight = recoResult.Height * 0.01f;

        switchTarget.transform.parent = this.transform.parent;
        switchTarget.SetActive(true);

        GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cube.transform.parent = switchTarget.transform;
        cube.transform.localScale = new Vector3(1.0f, 1.0f, 5.4f);

        // Runs after the object is parented, activated and given its cube, so the binding sees the
        // finished object.
        bindingGameObject(switchTarget, recoResult.KeyId);
    }
}
