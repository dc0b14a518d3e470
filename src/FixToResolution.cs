using UnityEngine;
using UnityEngine.UI;
public class FixToResolution : MonoBehaviour {
    public RectTransform rect;
	// Use this for initialization
	void Start () {
        // Sized once to the screen's pixel size; later resolution changes are not followed.
        rect.sizeDelta = new Vector2(Screen.width, Screen.height );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
