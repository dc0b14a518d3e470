/*
 * Spawns a random explosion prefab at a random point within explosionRadius of this object about
 * every timeBetweenDetonations seconds (0.1 by default).
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomExplosionsEffect : MonoBehaviour
{

    public float explosionRadius;

    public float currentTime;

    public float timeBetweenDetonations = .1f;

    public List<GameObject> explosivePrefabs = new List<GameObject>();
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        currentTime += Time.deltaTime;

        if (currentTime> timeBetweenDetonations)
        {
            SpawnExplosivePrefabs();
            // The timer resets to zero rather than subtracting, so any overshoot is dropped and
            // low frame rates stretch the interval.
            currentTime = 0;
        }

    }

    public void SpawnExplosivePrefabs()
    {
        // An empty list logs a message and skips, instead of indexing.
        if (explosivePrefabs.Count == 0)
        {
            Debug.Log("Did now Spawn Explosion");

            return;
        }
        int rndExplosion = UnityEngine.Random.Range(0, explosivePrefabs.Count);

        
        // insideUnitCircle is 2D, so the offset lies in the XY plane with Z equal to zero. A
        // radius of 5 places explosions up to 5 units away.
        Vector3 rndLocationOffset = UnityEngine.Random.insideUnitCircle* explosionRadius;

        Vector3 newLocation = this.transform.position + rndLocationOffset;

        Instantiate(explosivePrefabs[rndExplosion], newLocation, this.transform.rotation);
        Debug.Log("Spawn Explosion");
    }
}
