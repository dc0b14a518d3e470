using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Declares no behaviour.
/// </summary>
public class DialogueBoxResizer : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
