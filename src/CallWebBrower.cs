/*
 * Each time this component is enabled, it passes its Link field to Manager.CallWebBrower.
 */
using UnityEngine;


public class CallWebBrower : MonoBehaviour
{
   public string Link = @"http://www.demo-site.example/";
    private void OnEnable()
    {
        Manager.CallWebBrower(Link);
    }
}
