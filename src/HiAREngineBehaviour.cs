using UnityEngine;

/**
 * @brief HiAR引擎类（带实现）
 * @details 为应用程序提供引擎初始化接口.
 * 
 */
public class HiAREngineBehaviour : HiAREngine
{
}
