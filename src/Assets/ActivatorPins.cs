/*
 * Switches every DragDrop on this object and its children between draggable and frozen, so one
 * call can unlock or lock a whole group.
 */
using UnityEngine;

public class ActivatorPins : MonoBehaviour
{
    public void ActivateAll()
    {
        var objs = GetComponentsInChildren<DragDrop>();
        foreach (DragDrop drag in objs)
        {
            drag.Activate();
        }
    }

    public void DeActivateAll()
    {
        var objs = GetComponentsInChildren<DragDrop>();

        foreach (DragDrop drag in objs)
        {
            drag.Deactivate();
        }
    }
}
