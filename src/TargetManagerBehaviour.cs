using UnityEngine;

/// <summary>
/// 目标管理器.
/// </summary>
public class TargetManagerBehaviour : TargetManager
{
}
