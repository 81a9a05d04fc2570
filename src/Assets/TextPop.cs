/*
 * Works like Count but also plays the text clip on every Plus, after the win check, so winEvent
 * listeners run before the sound starts.
 */
using UnityEngine;
using UnityEngine.Events;

public class TextPop : MonoBehaviour
{
    public int count;
    public int maxcount;
    public UnityEvent winEvent;
    AudioManager audioManager;

    private void Awake()
    {
        audioManager = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioManager>();
    }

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

        audioManager.PlaySFX(audioManager.text);
    }
}
