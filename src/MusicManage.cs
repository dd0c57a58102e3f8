/*
 * Starts background music when the 'Musique' preference is 'oui' and no object tagged musiqueSong
 * exists, and the music object survives scene loads. StartAudio plays clip 0 or 1 when nothing is
 * playing and calls itself again 0.5 s after the clip's length.
 */
using UnityEngine;

public class MusicManage : MonoBehaviour {
    public static MusicManage instance;

    public AudioClip[] audclip;

    bool playNow;

    GameObject song;
    void Start() {
        if (PlayerPrefs.GetString("Musique") == "oui" && GameObject.FindWithTag("musiqueSong") == null) {
            song = Instantiate(Resources.Load("Musique")) as GameObject;
            DontDestroyOnLoad(song);
            StartAudio();
        }
    }
    void StartAudio() {

        int num = Random.Range(0, 2);
        if (num == 2) {
            num = 1;
        }
        if (!song.audio.isPlaying) {
            song.audio.clip = audclip[num];
            song.audio.Play();
        }
        Invoke("StartAudio", song.audio.clip.length + 0.5f);

    }


}
