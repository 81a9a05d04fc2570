/*
 * Invokes OnMouseDownEvent whenever this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnClickEvent : MonoBehaviour
{
    public UnityEvent OnMouseDownEvent;

    private void OnMouseDown()
    {
        OnMouseDownEvent.Invoke();
    }
}
