/*
 * Mirrors one progress value onto an image fill and a percent label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Process : MonoBehaviour
{
    public Text ProcessText;
    public Image ProcessImage;

    public void SetProcess(float progress)
    {
        ProcessImage.fillAmount = progress;
        // Truncates: 0.999 shows 99 %.
        ProcessText.text = ((int)(progress * 100)).ToString() + " %";
    }
}
