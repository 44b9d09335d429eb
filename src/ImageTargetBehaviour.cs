using UnityEngine;

/// <summary>
/// 图像识别目标.
/// </summary>
public class ImageTargetBehaviour : hiscene.Target
{
}
