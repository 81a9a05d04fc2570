/*
 * Relays mouse enter and exit to inspector events; entering also plays the efect clip from the
 * AudioManager found by tag in Awake.
 */
using UnityEngine;
using UnityEngine.Events;

public class Hoover : MonoBehaviour
{
    private AudioManager audioManager;
    public UnityEvent onenter;
    public UnityEvent onexit;

    private void Awake()
    {
        audioManager = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioManager>();
    }
    private void OnMouseEnter()
    {
        onenter.Invoke();
        audioManager.PlaySFX(audioManager.efect);
    }

    private void OnMouseExit()
    {
        onexit.Invoke();
    }
}
