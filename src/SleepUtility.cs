using UnityEngine;

/// <summary>
/// On the persistent HUD: shows the transition fade, whose prefab removes itself.
/// </summary>
public class SleepUtility : MonoBehaviour
{
    private static SleepUtility ins;
    public GameObject fadePf;

    void Awake()
    {
        ins = this;
    }

    public static SleepUtility get()
    {
        return ins;
    }

    public void StartSleep()
    {
        Instantiate(fadePf, this.transform);
    }
}
