/*
 * Moves this UI element down by speed units every 0.02 seconds through a self-rescheduling Invoke,
 * and snaps it back to the origin once it is more than a screen height away.
 */
using UnityEngine;

public class scan : MonoBehaviour
{

    [Tooltip("扫描速度")]
    [Range(1, 100)]
    public int speed = 5;
    private RectTransform rt;
    // Use this for initialization
    void Start()
    {
        rt = GetComponent<RectTransform>();

        Scan();
    }

    void Scan()
    {
        // With speed 5 and a 1920-pixel screen, y reaches -1925 after 385 steps (about 7.7
        // seconds), and the next step resets both x and y to 0.
        if (Mathf.Abs(rt.anchoredPosition.y) > Screen.height)
        {
            rt.anchoredPosition = new Vector2(0, 0);
        }
        else
        {
            rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, rt.anchoredPosition.y - speed);
        }

        Invoke("Scan", 0.02f);
    }

}
