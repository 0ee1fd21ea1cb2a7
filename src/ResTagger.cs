using UnityEngine;
using UnityEngine.UI;


public class ResTagger : MonoBehaviour
{
    public Canvas renderCanvas;
    private Vector3 namePose;
    public Text text;
    private Text tempTextBox;
    private void Start()
    {
        // The label lives in screen space, so world position is converted each frame.
        namePose = Camera.main.WorldToScreenPoint(transform.position);
        tempTextBox = Instantiate(text, namePose, transform.rotation);
        // Passing false keeps the screen position instead of recomputing it relative to the
        // canvas.
        tempTextBox.transform.SetParent(renderCanvas.transform, false);
        tempTextBox.fontSize = 12;
        tempTextBox.text = gameObject.name;
    }
    private void Update()
    {
        namePose = Camera.main.WorldToScreenPoint(transform.position);
        tempTextBox.transform.position = namePose;
        
    }

}
