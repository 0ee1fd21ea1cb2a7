/*
 * Shows the attached slider's value in a text field: the raw value at start, then a scaled value.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderValChanger : MonoBehaviour
{
    float slVal;
    public Text txt;
    void Start()
    {
        slVal = GetComponent<Slider>().value;
        txt.text = slVal.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame, six times the value is shown; for example, 0.5 shows 3.
        slVal = GetComponent<Slider>().value * 6;
        txt.text = slVal.ToString();
    }
}
