using UnityEngine;

/// <summary>
/// Base of the pickups that are taken by walking into them.
/// </summary>
public class AutoLoot : MonoBehaviour
{
    public string alertText;
    public Color myAlertColor = Color.yellow;
    public GameObject pickupSfxPf;
    public GameObject notificationTxtPf;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public void RunSfx()
    {
        // The pickup sound prefab is optional.
        if (pickupSfxPf != null)
        {
            Instantiate(pickupSfxPf, this.transform.position, this.transform.rotation);
        }
    }

    public void InitAlertText(string text, Color color)
    {
        // Parented under the world HUD and anchored to the player, as InventoryPowerup does.
        GameObject go = Instantiate(notificationTxtPf, GameWorldHud.get().gameObject.transform);
        TextMovementM2 tmm2 = go.GetComponent<TextMovementM2>();
        tmm2.gameWorldRef = GameManager.get().player.gameObject.transform;

        tmm2.InitText(text, color);
    }
}
