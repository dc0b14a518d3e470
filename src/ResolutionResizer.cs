using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Declares fields only; no behaviour.
/// </summary>
public class ResolutionResizer : MonoBehaviour {
    public Image img;
    public RectTransform myRect;
    public int HMultiplier = 4;
    public int WMultiplier = 4;

    void OnEnable()
    {
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
    }
}
