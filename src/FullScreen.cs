using UnityEngine;

/// <summary>
/// Sits on the camera. While EnableBanner is true the camera leaves a strip at the bottom of the
/// screen to the banner ad; false gives it the whole screen.
/// </summary>
public class FullScreen : MonoBehaviour
{
    const float BANNER_HEIGHT = 0.1f;

    public bool EnableBanner = true;

    void Update()
    {
        camera.rect = EnableBanner ? new Rect(0, BANNER_HEIGHT, 1, 1 - BANNER_HEIGHT) : new Rect(0, 0, 1, 1);
    }
}
