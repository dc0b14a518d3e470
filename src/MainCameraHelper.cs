using UnityEngine;

/// <summary>
/// Caches this object's Camera on Start.
/// </summary>
public class MainCameraHelper : MonoBehaviour
{
    Camera cam;
    // Use this for initialization
    void Start()
    {
        cam = this.gameObject.GetComponent<Camera>() ;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
