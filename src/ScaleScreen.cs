/*
 * Turns off multi-touch, sets a 60 fps target, and scales x by the actual-to-design aspect ratio.
 */
using UnityEngine;

public class ScaleScreen : MonoBehaviour
{

    public Vector2 screenDesignRatio; //9:16

    // Use this for initialization
    void Start()
    {
        Input.multiTouchEnabled = false;
        Application.targetFrameRate = 60;
        Vector3 s = transform.localScale;
        // With a 9:16 design on a 3:4 screen, x is divided by 0.5625/0.75, so it grows about 1.33
        // times.
        s.x /= screenDesignRatio.x / screenDesignRatio.y / (1.0f * Screen.width / Screen.height);
        transform.localScale = s;
    }
}
