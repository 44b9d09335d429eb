/*
 * Holds a local-path string and a web-URL string as Inspector fields, without behaviour.
 */
using UnityEngine;

public class VideoPlayerMonoBehaviour : MonoBehaviour {
	public string m_localPath = "video.mp4"; 
	public string m_webUrl = "Http://";  
}
