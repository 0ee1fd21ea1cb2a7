// The UI part of the plain stand-in for Unity (UnityEngine.cs).
namespace UnityEngine.UI;

public class Slider : Component
{
    public float value;
    public float maxValue = 1;
}

public class Text : Component
{
    public string text;
    public int fontSize;
}
