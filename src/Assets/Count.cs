/*
 * Keeps a tally that callers raise and lower; every Plus that leaves count at or above maxcount
 * invokes winEvent again.
 */
using UnityEngine;
using UnityEngine.Events;

public class Count : MonoBehaviour
{
    public int count;
    public int maxcount;
    public UnityEvent winEvent;

    public void Minus()
    {
        count--;
    }

    public void Plus()
    {
        count++;
        if (count >= maxcount)
        {
            winEvent.Invoke();
        }
    }
}
