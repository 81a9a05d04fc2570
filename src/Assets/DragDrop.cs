/*
 * Gives the same mouse dragging as Attach but is enabled from Start and does no drop handling;
 * ActivatorPins turns it on and off through Activate and Deactivate.
 */
using UnityEngine;

public class DragDrop : MonoBehaviour
{
    private AudioManager audioManager;
    public float force = 1;
    public Rigidbody2D rb2D;
    private bool mouseUp = false;
    public HingeJoint2D hinge;
    public bool active;
    public Collider2D targetPlace;

    private void Awake()
    {
        audioManager = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioManager>();
    }

    void Start()
    {
        Activate();
    }

    private void OnMouseDrag()
    {
        if (active)
        {
            if (hinge)
            {
                // With a hinge, an impulse toward the cursor scaled by force swings the body
                // around its joint; without one, the body jumps straight to the cursor point.
                rb2D.AddForce((Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position) * force, ForceMode2D.Impulse);
            }
            else
            {
                rb2D.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            }
        }
    }

    public void Activate()
    {
        active = true;
    }

    public void Deactivate()
    {
        active = false;
    }

    private void OnMouseUpAsButton()
    {
        mouseUp = true;
        audioManager.PlaySFX(audioManager.pin);
    }
}
