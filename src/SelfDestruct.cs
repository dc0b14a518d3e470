/*
 * Counts the timer down by frame time and destroys this GameObject once it reaches zero or below.
 */
using UnityEngine;

public class SelfDestruct : MonoBehaviour
{
    public float timer = 1f;

    void Update()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            Destroy(gameObject);
        }
    }
}
