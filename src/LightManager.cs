/*
 * Switches a level's lighting between one main light and the registered lights. Each Awake
 * replaces the instance that get returns.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's lighting: either the main light, or every light registered by LightUtility.
/// </summary>
public class LightManager : MonoBehaviour
{
    private static LightManager ins;
    public Light mainLight;
    public Light playerFlashLight;
    public List<Light> lights = new List<Light>();

    void Awake()
    {
        ins = this;
    }

    public static LightManager get()
    {
        return ins;
    }

    public void AddToLighting(Light l)
    {
        lights.Add(l);
    }

    public void SwitchToAllSpotLight()
    {
        // The registered lights are toggled through their objects and the main light through its
        // component; playerFlashLight is never touched.
        mainLight.enabled = false;
        foreach (Light l in lights) { l.gameObject.SetActive(true); }
    }

    public void SwitchtoMain()
    {
        mainLight.enabled = true;
        foreach (Light l in lights) { l.gameObject.SetActive(false); }
    }
}
