/*
 * Lets the user drag this object with the mouse, keeping its depth from the camera and the offset
 * from where it was grabbed.
 */
using UnityEngine;

public class DragObject : MonoBehaviour
{
    Vector3 mOffset;
    float mZCoord;

    void OnMouseDown()
    {
        
        mZCoord = Camera.main.WorldToScreenPoint(
            gameObject.transform.position).z;
        mOffset = gameObject.transform.position - GetMouseAsWorldPoint();

    }

    private Vector3 GetMouseAsWorldPoint()
    {
        Vector3 mousePoint = Input.mousePosition;

        // Using the object's screen depth keeps the drag in its original plane.
        mousePoint.z = mZCoord;

        return Camera.main.ScreenToWorldPoint(mousePoint);

    }

    void OnMouseDrag()
    {
        transform.position = GetMouseAsWorldPoint() + mOffset;

    }
}
