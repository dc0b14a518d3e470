using UnityEngine;

public class LightOnOff : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Any collider switches the lights, because there is no tag filter. With two colliders inside,
    /// the first exit switches back to main.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D col)
    {
        this.On();
    }
    public void OnTriggerExit2D(Collider2D col)
    {
        this.Off();
    }


    public void On()
    {
        LightManager.get().SwitchToAllSpotLight();
    }
    public void Off()
    {
        LightManager.get().SwitchtoMain();
    }




}
