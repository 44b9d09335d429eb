/*
 * Play/pause button whose clicks go through Manager, which toggles the shared audio and calls back
 * Set_Play or Set_Pause to swap the Image material.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnPlayControl : MonoBehaviour
{
    public AudioSource music;
    public Material btnPause;
    public Material btnPlay;
    public Image btn;
    void Start()
    {
        btn = gameObject.GetComponent<Image>();
    }

    public void OnClick()
    {
        Manager.MediaPlayerPlayPause();
    }
    public void Set_Play()
    {
        btn.material = btnPlay;
    }
    public void Set_Pause()
    {
        btn.material = btnPause;
    }
}
