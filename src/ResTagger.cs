/*
 * Creates a name label from the text prefab under the given canvas, then moves it each frame to
 * follow the object's screen position.
 */
using UnityEngine;
using UnityEngine.UI;


public class ResTagger : MonoBehaviour
{
    public Canvas renderCanvas;
    private Vector3 namePose;
    public Text text;
    private Text nameLabel;
    private void Start()
    {
        namePose = Camera.main.WorldToScreenPoint(transform.position);
        nameLabel = Instantiate(text, namePose, transform.rotation);
        // Passing false keeps the label's values as local ones under the canvas, and Update places
        // it again anyway.
        nameLabel.transform.SetParent(renderCanvas.transform, false);
        nameLabel.fontSize = 12;
        nameLabel.text = gameObject.name;
    }
    private void Update()
    {
        namePose = Camera.main.WorldToScreenPoint(transform.position);
        nameLabel.transform.position = namePose;
        
    }

}
