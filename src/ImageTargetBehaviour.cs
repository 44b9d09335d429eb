using UnityEngine;

/// <summary>
/// 图像识别目标: when the SDK finds its image, it shows its content and hands itself to Manager.
/// </summary>
public class ImageTargetBehaviour : hiscene.Target
{
    /// <summary>
    /// Children are activated first: their OnEnable starts the narration, and the ButtonVisiable
    /// message that AddGameObject sends reaches only an active first child.
    /// </summary>
    public override void OnTargetFound()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }
        Manager.AddGameObject(gameObject);
    }
}
