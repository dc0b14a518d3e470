using UnityEngine;

/// <summary>
/// Declares no behaviour.
/// </summary>
public class HealthObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
