/*
 * Plays a randomly chosen sound prefab at this object's position on a repeating timer. The sound
 * plays only if the player is within range at the moment the timer fires.
 */
using System.Collections.Generic;
using UnityEngine;

public class AmbientSoundUtility : MonoBehaviour
{

    public float currentTime =0;

    public List<GameObject> SfxPfs = new List<GameObject>();
    public float TimeBetweenSfx = 10;
    public float MaxPlayerRange = 200;
    public float range = 150;
    // Start is called before the first frame update
    void Start()
    {
        RandomizeTimeBetween();
    }

    // Update is called once per frame
    void Update()
    {
        currentTime += Time.deltaTime;

        if (currentTime> TimeBetweenSfx)
        {
            // The timer restarts at a random value in [0, TimeBetweenSfx/2) whether or not a sound
            // plays, so with 10 the next check comes 5 to 10 seconds later.
            RandomizeTimeBetween();

            if (Vector3.Distance(GameManager.get().player.transform.position, this.transform.position) < range)
            {
                PlayRandomSound();
            }
            
        }
    }

    public void PlayRandomSound()
    {
        // The integer Range excludes its maximum, so any index is valid, but SfxPfs must hold at
        // least one prefab.
        int rndIndex = Random.Range(0, SfxPfs.Count);
        Instantiate(SfxPfs[rndIndex], this.transform.position, this.transform.rotation);

    }
    public void RandomizeTimeBetween()
    {
        float rndTime = Random.Range(0, TimeBetweenSfx/2);
        currentTime = rndTime;
    }
}
