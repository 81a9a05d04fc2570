/*
 * Marks a drop zone; Attach invokes its dropEvent when a pin is released over it.
 */
using UnityEngine;
using UnityEngine.Events;

public class DropTriggerEvent : MonoBehaviour
{
    public UnityEvent dropEvent;
}
