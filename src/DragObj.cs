using UnityEngine;

/// <summary>
/// Lets the player drag this object over the ground: while enabled, each drag step puts it where
/// the pointer meets the horizontal plane at its own height, clamped to the x/z range when
/// clampRange is set. Needs a collider so the touch reaches it.
/// </summary>
public class DragObj : MonoBehaviour
{
    public bool clampRange = false;
    public float xMin;
    public float xMax;
    public float zMin;
    public float zMax;

    void OnDrag(Vector2 delta)
    {
        // SendMessage reaches disabled components too, so the flag is checked here.
        if (!enabled)
        {
            return;
        }

        Camera cam = Camera.main;
        if (null == cam)
        {
            return;
        }

        Ray ray = cam.ScreenPointToRay(Input.mousePosition);
        float y = transform.position.y;
        if (Mathf.Abs(ray.direction.y) < 0.0001f)
        {
            return;
        }
        float distance = (y - ray.origin.y) / ray.direction.y;
        if (distance < 0)
        {
            return;
        }

        Vector3 point = ray.origin + ray.direction * distance;
        if (clampRange)
        {
            point.x = Mathf.Clamp(point.x, xMin, xMax);
            point.z = Mathf.Clamp(point.z, zMin, zMax);
        }
        transform.position = new Vector3(point.x, y, point.z);
    }
}
