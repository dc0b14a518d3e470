using UnityEngine;

/// <summary>
/// Caches this object's Camera on Start and keeps it over the registered player.
/// </summary>
public class MainCameraHelper : MonoBehaviour
{
    Camera cam;
    Transform playerTrans;
    // Use this for initialization
    void Start()
    {
        cam = this.gameObject.GetComponent<Camera>() ;
    }

    // Update is called once per frame
    void Update()
    {
        if (playerTrans != null)
        {
            transform.position = new Vector3(playerTrans.position.x, playerTrans.position.y, transform.position.z);
        }
    }

    public void RegisterPlayerTrans(Transform t)
    {
        playerTrans = t;
    }
}
