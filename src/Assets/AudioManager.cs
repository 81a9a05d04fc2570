/*
 * Plays the background clip on the music source from Start and one-shot effects on request; other
 * scripts find it by the Audio tag and pass in one of its public clips.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    [Header("-----Audio Source-----")]
    [SerializeField] AudioSource musicSource;
    [SerializeField] AudioSource SFXSource;
    [Header("-----Audio Clip-----")]
    public AudioClip pin;
    public AudioClip efect;
    public AudioClip background;
    public AudioClip glue;
    public AudioClip text;

    private void Start()
    {
        musicSource.clip = background;
        musicSource.Play();
    }

    public void PlaySFX(AudioClip clip)
    {
        SFXSource.PlayOneShot(clip);
    }
}
