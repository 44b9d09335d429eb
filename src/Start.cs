/*
 * On each enable, asks Manager's native bridge to open a fixed web link.
 */
using UnityEngine;

public class Start : MonoBehaviour {

	private void OnEnable(){
        Manager.CallWebBrower("http://player.youku.com/embed/XMTg0MDg5OTIyNA==");
    }
}
