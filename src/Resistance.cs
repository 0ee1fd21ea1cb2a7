/*
 * Stores a resistance and, once at start, multiplies the object's height by it; for example, 2
 * doubles the y scale.
 */
using UnityEngine;

public class Resistance : MonoBehaviour
{
    public float resistance = 1;
    Vector3 trScale;
    void Start()
    {
        trScale = transform.localScale;
        trScale.y = trScale.y * resistance;
        transform.localScale = trScale;
    }

    void Update()
    {
        
    }
}
