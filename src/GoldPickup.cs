using UnityEngine;

public class GoldPickup : AutoLoot
{
    public int value = 1;
    // Start is called before the first frame update
    public override void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
       
    }
    private void OnTriggerEnter2D(Collider2D col)
    {

        // Gold goes to the GameManager's player, not to the colliding object. The sound and alert
        // spawn before the pickup is destroyed.
        if (col.gameObject.tag == "Player")
        {
            PlayerInput p = GameManager.get().player;

            PlayerInventory pi = p.GetComponent<PlayerInventory>();
            pi.AddGold(value);
            RunSfx();
            InitAlertText(this.alertText, myAlertColor);
            Destroy(this.gameObject);

        }
    }
}
