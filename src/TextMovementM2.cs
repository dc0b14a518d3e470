using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A notification text that rises from gameWorldRef's position while it lives.
/// </summary>
public class TextMovementM2 : MonoBehaviour
{
    public Transform gameWorldRef;
    public float riseSpeed = 10f;
    float risen = 0;

    public void InitText(string text, Color color)
    {
        Text myText = GetComponent<Text>();
        myText.text = text;
        myText.color = color;
    }

    void Update()
    {
        risen += riseSpeed * Time.deltaTime;
        transform.position = gameWorldRef.position + new Vector3(0, risen, 0);
    }
}
