/*
 * Plays audio clips through a fixed pool of AudioSource components on this object's direct
 * children, using the first idle one for each request. Awake builds the pool, so it must run
 * before any play or stop call. No sources are added later, so a request is dropped when every
 * child is playing.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {

    private static SoundManager _instance;

    private List<AudioSource> sources;
    public float enemyVolume;

    public AudioClip musicMenu;
    public AudioClip musicGame;
    public AudioClip clipLose;
    public AudioClip clipWin;

    [HideInInspector] public AFCharacterSound playerSound;
    [HideInInspector] public AFCharacterSound enemySound;

    public static SoundManager Instance {
        get {
            if (_instance == null)
                _instance = FindObjectOfType<SoundManager>();
            return _instance;
        }
    }

    void Awake () {
        // A child without an AudioSource yields null, which the Where filter drops through Unity's
        // object-to-bool conversion.
        sources = this.transform.Cast<Transform> ().Select (p => p.GetComponent<AudioSource> ()).Where (p => p).ToList ();
    }

    public void RegisterPlayerAndEnemy (AFCharacterData playerData, AFCharacterData aiData) {
        playerSound = playerData.soundSetup;
        enemySound = aiData.soundSetup;
    }

    public void PlaySoundIfNotPlaying (AudioClip clip, float volume = 1f) {
        if (sources.Exists (p => p.isPlaying && p.clip == clip))
            return;
        // Needs an idle channel; skips when all are busy.
        AudioSource src = sources.FirstOrDefault(p => !p.isPlaying);
        if (src == null)
            return;
        // Only the menu and game music clips loop; every other clip plays once and then frees its
        // source.
        src.loop = clip == musicMenu || clip == musicGame;
        src.clip = clip;
        src.volume = volume;
        src.Play ();
    }

    public void PlaySound (AudioClip clip, float volume = 1f) {
        if (clip == null)
            return;
        AudioSource src = sources.FirstOrDefault (p => !p.isPlaying);
        if (src == null)
            return;
        src.loop = clip == musicMenu || clip == musicGame;
        src.clip = clip;
        src.volume = volume;
        src.Play ();
    }

    public void StopSound(AudioClip clip) {
        // Stops only the first source playing this clip; if the same clip runs on two sources, the
        // other keeps playing.
        AudioSource src = sources.FirstOrDefault (p => p.isPlaying && p.clip == clip);
        if (src != null)
            src.Stop ();
    }
}
