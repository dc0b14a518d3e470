using UnityEngine;

/// <summary>
/// Persistent holder of the main camera helper, which sits on a child object.
/// </summary>
public class CameraManager : MonoBehaviour
{
    private static CameraManager ins;
    public MainCameraHelper VChelper;

    void Awake()
    {
        ins = this;
        DontDestroyOnLoad(gameObject);
    }

    public static CameraManager get()
    {
        return ins;
    }
}
