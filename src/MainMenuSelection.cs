/*
 * Menu cursor driven by the vertical axis. It cycles CurrentSelection through the entries and
 * shows only the matching highlight image. It plays a sound on each move and invokes the selected
 * UnityEvent when ActionButton is pressed. selections and imageList are indexed in parallel, so
 * selections needs at least as many entries as imageList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MainMenuSelection : MonoBehaviour
{

    public float currentDelay = 0;

    public int CurrentSelection = 0;

    public GameObject nextSelectionSfx;

    public float inputDelay =.5f;

    public int MaxSelection = 3;

    public List<UnityEvent> selections= new List<UnityEvent>();
    public List<Image> imageList= new List<Image>();
    // Start is called before the first frame update
    void Start()
    {
        // MaxSelection is overwritten from imageList, so the inspector value has no effect.
        MaxSelection = imageList.Count;

        UpdateImages();
    }

    // Update is called once per frame
    void Update()
    {
        currentDelay += Time.deltaTime;

        // The action button is checked before the delay gate, so it responds on any frame.
        if (Input.GetButtonDown("ActionButton"))
        {
            selections[CurrentSelection].Invoke();
        }


        // Stick moves are throttled: after a move, another one waits until inputDelay seconds (0.5
        // by default) have built up again.
        if (currentDelay < inputDelay)
            return;

        // Pushing down (below -0.25) moves to the next entry, and pushing up (above 0.25) moves to
        // the previous one.
        if (Input.GetAxis("Vertical") < -.25)
        {
            Debug.Log("PressedDown");
            IncrimentSelection();
            currentDelay = 0;

        }

        if (Input.GetAxis("Vertical") > .25)
        {
            Debug.Log("PressedUp");
            currentDelay = 0;

            DecrimentSelection();

        }
    }

    public void DecrimentSelection()
    {
        CurrentSelection--;

        // Wraps around to the last entry; with 3 images, 0 becomes 2.
        if (CurrentSelection == -1)
            CurrentSelection = MaxSelection-1; 


        UpdateImages();

        PlaySfx();

        Debug.Log("Curr:" + CurrentSelection);
    }

    public void IncrimentSelection()
    {
        CurrentSelection++;

        // Wraps around to the first entry; with 3 images, 2 becomes 0.
        if (CurrentSelection == MaxSelection)
            CurrentSelection = 0;

        Debug.Log("Curr:" + CurrentSelection);
        UpdateImages();

        PlaySfx();
    }

    public void UpdateImages()
    {
        // Exactly one image is enabled, the one at CurrentSelection, and all others are hidden.
        for(int i = 0; i < MaxSelection; i++)
        {
            if (i != CurrentSelection)
            {
                imageList[i].enabled = false;
            }
            else if (i == CurrentSelection)
            {
                imageList[i].enabled = true;
            }
        }


    }

    public void PlaySfx()
    {
       Instantiate(nextSelectionSfx, this.transform.position, this.transform.rotation);
    }


}
