/*
 * Raises a Count by one when it enters this trigger and lowers it when it leaves, logging this
 * object's name each time.
 */
using UnityEngine;

public class TriggerCount : MonoBehaviour
{
    /// <summary>
    /// Lets only one entry count at a time: after a Plus, further entries are ignored until an exit
    /// resets the flag.
    /// </summary>
    private bool once = true;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.GetComponent<Count>())
        {
            if (once)
            {
                Debug.Log(gameObject.name);
                collision.GetComponent<Count>().Plus();
                once = false;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.GetComponent<Count>())
        {
            if (!once)
            {
                Debug.Log(gameObject.name);
                collision.GetComponent<Count>().Minus();
                once = true;
            }
            
        }
    }

}
