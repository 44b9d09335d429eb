using UnityEngine;

/**
 * @brief HiAR摄像机类（带实现）
 * @details 为应用程序提供摄像机初始化和打开摄像机接口
 * 
 */
public class HiARCameraBehaviour : HiARCamera
{
}
