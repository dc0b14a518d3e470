/*
 * Pickup that adds a spell to the player's spell book on contact. It shows a floating alert near
 * the player and then destroys itself. The result of AddSpell picks the message: false shows an
 * already-owned notice with no sound, and true plays the collect sound and shows the spell's name.
 */
using UnityEngine;

public class InventoryPowerup : MonoBehaviour
{

    public Spell newSpell;
    public GameObject onCollectedSfx;

    public GameObject notificationTxtPf;

    public Color myColor = Color.blue;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "Player")
        {
            Debug.Log("PlayerStepped On SpellBook");
            // Assumes the Player-tagged collider's object carries a CombatController.
            CombatController cc = col.gameObject.GetComponent<CombatController>();


            SpellBook sb = cc.spellBook;

            bool isnotInBook = sb.AddSpell(newSpell);
            if (isnotInBook == false)
                InitAlertText("I have this spell already.",myColor);
            
            if (isnotInBook == true)
            {
                PlayCollectionSound();
                InitAlertText("+" + newSpell.name, myColor);
            }
            
        

            // The pickup is destroyed in both cases, so a spell the player already has still
            // consumes it.
            Destroy(this.gameObject);
        }
        

    }

    public  void PlayCollectionSound()
    {
        // The collect sound is optional, and a null prefab is skipped.
        if (onCollectedSfx != null)
        {
            Instantiate(onCollectedSfx, this.transform.position, this.transform.rotation);

        }
    }

    public void InitAlertText(string text, Color color)
    {


        // The text is parented to the world HUD and set to follow the player's transform, not this
        // pickup, which is destroyed right after.
        GameObject go = Instantiate(notificationTxtPf, GameWorldHud.get().gameObject.transform);
        TextMovementM2 tmm2 = go.GetComponent<TextMovementM2>();
        tmm2.gameWorldRef = GameManager.get().player.gameObject.transform;

        tmm2.InitText(text, color);

    }
}
