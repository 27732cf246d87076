/*
 * Lets the player drag an object with the mouse at a fixed depth from the main camera, optionally
 * keeping each local axis inside limit_min to limit_max. OnMouseDown records the object's screen
 * depth and its offset from the cursor, and each OnMouseDrag frame reuses both so the object
 * follows the cursor without jumping to it. When limits are on and x is pushed past limit_max.x,
 * limit_min is set equal to limit_max and maxevent is invoked, after which OverReset pins every
 * axis to limit_max.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// ドラッグクラス
/// </summary>
public class DrugSt03 : MonoBehaviour
{
    //Z軸に対するoffset
    private Vector3 screenPoint;
    private Vector3 offset;
    public bool limit_on;
    public Vector3 limit_min;
    public Vector3 limit_max;
    [SerializeField]
    private UnityEvent maxevent;

    private void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        // Offset from the cursor's world point to the object, so dragging keeps the grab point
        // under the cursor instead of snapping the object's center onto it.
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }
 
    private void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        if (limit_on)
        {
            // Each axis follows the cursor only while its local position is within the limits plus
            // a 0.01 tolerance; the test reads localPosition but the assignment writes world
            // position.
            if (transform.localPosition.x <= (limit_max.x + 0.01f)
                && transform.localPosition.x >= (limit_min.x - 0.01f))
            {
                transform.position = new Vector3(cursorPosition.x, transform.position.y, transform.position.z);
            }

            if (transform.localPosition.y <= (limit_max.y + 0.01f)
                && transform.localPosition.y >= (limit_min.y - 0.01f))
            {
                transform.position = new Vector3(transform.position.x, cursorPosition.y, transform.position.z);
            }

            if (transform.localPosition.z <= (limit_max.z + 0.01f)
                && transform.localPosition.z >= (limit_min.z - 0.01f))
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, cursorPosition.z);
            }
            // Example: limit_min.x 0 and limit_max.x 1; a drag that moves local x to 1.3 passes
            // this test, so limit_min becomes limit_max and OverReset below clamps x back to 1.
            if (transform.localPosition.x >= (limit_max.x + 0.01f))
            {
                limit_min = new Vector3(limit_max.x, limit_max.y, limit_max.z);
                maxevent.Invoke();
            }
            OverReset();
        }
        else
        {
            transform.position = cursorPosition;
        }
    }

    private void OverReset()
    {
        if (transform.localPosition.x > limit_max.x)
        {
            transform.localPosition = new Vector3(limit_max.x, transform.localPosition.y, transform.localPosition.z);
        } 
        if (transform.localPosition.x < limit_min.x)
        {
            transform.localPosition = new Vector3(limit_min.x, transform.localPosition.y, transform.localPosition.z);
        } 
        if (transform.localPosition.y > limit_max.y)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, limit_max.y, transform.localPosition.z);
        } 
        if (transform.localPosition.y < limit_min.y)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, limit_min.y, transform.localPosition.z);
        } 
        if (transform.localPosition.z > limit_max.z)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, limit_max.z);
        } 
        if (transform.localPosition.z < limit_min.z)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, limit_min.z);
        } 
    }
}
