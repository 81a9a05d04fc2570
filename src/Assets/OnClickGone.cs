/*
 * Like OnClickEvent, forwards a mouse press on this collider to OnMouseDownEvent.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnClickGone : MonoBehaviour
{
    public UnityEvent OnMouseDownEvent;

    private void OnMouseDown()
    {
        OnMouseDownEvent.Invoke();
    }
}
