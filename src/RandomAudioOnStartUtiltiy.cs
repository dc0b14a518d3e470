using System.Collections.Generic;
using UnityEngine;

public class RandomAudioOnStartUtiltiy : MonoBehaviour
{

    AudioSource audio;

    public List<AudioClip> randomizedAudio = new List<AudioClip>();
    // Start is called before the first frame update
    void Start()
    {

        // Requires an AudioSource on the same object.
        audio = gameObject.GetComponent<AudioSource>();

        SpawnRandomAudio();
    }


    // Update is called once per frame
    void Update()
    {
        
    }

    public void SpawnRandomAudio()
    {
        if (randomizedAudio.Count ==0)
        {
            Debug.Log("Did now Spawn Audio, assign audio.");
            return;
        }

        // The int overload excludes the upper bound, so the index is always valid for a non-empty
        // list.
        int rndSfx = Random.Range(0, randomizedAudio.Count);

        audio.clip = randomizedAudio[rndSfx];
        audio.Play(); 

    }
}
