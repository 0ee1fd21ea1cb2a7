using UnityEngine;
using UnityEngine.UI;

public class Ampermeter : MonoBehaviour
{
    public GameObject firstR;
    public GameObject secondR;
    public GameObject thirdR;
    public GameObject Etalon;
    public Slider slider;

    public float dif;
    public float totalR;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float firstRes = firstR.GetComponent<Resistance>().resistance;
        float secondRes = secondR.GetComponent<Resistance>().resistance;
        float thirdRes = thirdR.GetComponent<Resistance>().resistance;

        // Combines the three resistances as parallel resistors, 1/R = 1/R1 + 1/R2 + 1/R3; e.g. 2,
        // 3 and 6 give 36/36 = 1. Two zero resistances make the denominator zero.
        totalR = (firstRes * secondRes * thirdRes) / (firstRes * secondRes + firstRes * thirdRes + secondRes * thirdRes);
        float sliderVal = slider.value;
        float sliderRest = slider.maxValue - sliderVal;
        // Compares the slider's split ratio with Etalon/(Etalon+totalR); zero means the bridge is
        // balanced.
        dif = (sliderRest / (sliderVal + sliderRest)) - (Etalon.GetComponent<Resistance>().resistance/(Etalon.GetComponent<Resistance>().resistance + totalR));
        // Scales the imbalance by 150 and clamps to ±93 degrees around 180, so 0.5 out of balance
        // pins the needle at 273.
        dif = Mathf.Clamp(dif * 150, -93, 93) + 180;
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, dif);


    }
}
