using UnityEngine;

/// <summary>
/// On the ball carousel's content, the object that holds the numbered slots; its parent holds the
/// "tagpoint".
/// </summary>
public class ScrollbarItemCenter : MonoBehaviour
{
    /// <summary>
    /// Moves the content along x so that slot num stands under the tag point.
    /// </summary>
    public void SetPoint(int num)
    {
        Transform slot = transform.FindChild(num.ToString());
        Transform tagpoint = transform.parent.FindChild("tagpoint");
        if (slot == null || tagpoint == null)
        {
            return;
        }
        Vector3 pos = transform.position;
        pos.x += tagpoint.position.x - slot.position.x;
        transform.position = pos;
    }
}
