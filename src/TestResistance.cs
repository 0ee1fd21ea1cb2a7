/*
 * Adds up the resistances of the objects that enter this trigger, subtracts them when they leave,
 * and copies the total into its own Resistance each frame. With nothing added, the value 999999 is
 * used.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TestResistance : MonoBehaviour
{
    List<Collider2D> colliders = new List<Collider2D>();
    Collider2D col;
    float totalRes = 999999;

    public List<Collider2D> GetColliders()
    {
        return colliders;
    }
    // Start is called before the first frame update
    void Start()
    {
        col = GetComponent<Collider2D>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
        GetComponent<Resistance>().resistance = totalRes;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!colliders.Contains(other))
        {
            colliders.Add(other);
            // On the first contact, 999999 is replaced with zero, so a single part of 2 gives 2,
            // not 1000001.
            if(totalRes == 999999)
            {
                totalRes = 0;
            }
            totalRes += other.GetComponent<Resistance>().resistance;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        
        colliders.Remove(other);
        totalRes -= other.GetComponent<Resistance>().resistance;
        // A total below 0.01 after a part leaves counts as empty, which also absorbs float
        // rounding, and 999999 is restored.
        if(totalRes < 0.01)
        {
            totalRes = 999999;
        }
    }
}
