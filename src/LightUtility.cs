/*
 * Hands a Light over to a LightManager and then deactivates its own object, so the manager decides
 * when it shows. boot covers ordinary scene lights. SpecialPlayerBoot registers the light as the
 * player's flashlight on the current level's light manager.
 */
using UnityEngine;

public class LightUtility : MonoBehaviour
{
    public Light myLight;
    // Use this for initialization
    void Start()
    {
        this.boot();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void boot()
    {
        // If the object has no Light, nothing is registered, but the object is still switched off.
        myLight = this.gameObject.GetComponent<Light>();
        if (myLight != null)
        {
            LightManager.get().AddToLighting(myLight);
        }

        this.gameObject.SetActive(false);

    }
    public void SpecialPlayerBoot()
    {
        // Takes the light manager from the current level rather than from LightManager.get.
        LightManager lr = GameManager.get().levelManagerRef.lightManagerRef;

        if (lr == null) { 
            Debug.LogError("Could Not Find Light Manager");
        }

        // myLight is only filled by boot or the inspector. If neither has set it, this branch is
        // skipped and an error is logged.
        if (myLight != null & lr!=null)
        {
            Debug.Log("Found Light Manager And PlayerLight");
            lr.playerFlashLight = myLight;

            lr.AddToLighting(myLight);
        }
        else if (myLight == null) {
            Debug.LogError("Could Not Find Player Light");
        }

        this.gameObject.SetActive(false);
    }
}
