/*
 * Plays sound clips once each through a single audio source; callers pass one of the three public
 * clips.
 */
using UnityEngine;

public class AudioManagerScript : MonoBehaviour
{
    [Header("----------Audio source----------")]
    [SerializeField] AudioSource music;

    [Header("----------Audio clip----------")]
    public AudioClip mort;
    public AudioClip vie;
    public AudioClip touche;
    
    public void PlayMusic(AudioClip clip)
    {
        music.PlayOneShot(clip);
    }
}
