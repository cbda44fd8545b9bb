/*
 * Finds mp3 files under a folder on device storage, including subfolders, and plays them one at a
 * time through a single AudioSource. The current track's file name is shown in upper case on a
 * label. Play only starts loading the file and raises a flag, and LateUpdate starts the clip once
 * it has finished loading. Next and Prev wrap around the list. A current_song of -1 means no scan
 * has found any files, and every control does nothing in that state.
 */
using System;
using System.IO;
using System.Runtime;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MusicPlayer : MonoBehaviour {
    public MainGameplay main;
    public UILabel song_name;
    public AudioSource audiosource_player;
    FileInfo[] files;
    string myPath = "/sdcard/music";
    DirectoryInfo MusicFolder;

    WWW songRequest;
    bool play = false;
    [HideInInspector]
    public int current_song = -1;

    void Start() {
        if (audiosource_player != null) {
            // Lets the music keep playing while the AudioListener is paused.
            audiosource_player.ignoreListenerPause = true;
        }
    }
    public void ScanSongs() {
        MusicFolder = new DirectoryInfo(myPath);
        files = MusicFolder.GetFiles("*.mp3", SearchOption.AllDirectories);

        // A second scan replaces the list and returns the selection to the first file.
        if (files.Length > 0) {
            song_name.text = files[0].Name.ToUpper();
            current_song = 0;
        }

        else {
            song_name.text = "NOTHING FOUND";
            current_song = -1;
        }
    }
    public void Play() {
        if (current_song != -1) {
            if (songRequest != null) {
                // Frees the previous request and its clip before loading the next song.
                songRequest.Dispose();
                Destroy(audiosource_player.clip);
            }
            // The clip returned here is usually still loading, so it is not played here;
            // LateUpdate waits for isReadyToPlay.
            songRequest = new WWW("file:///" + files[current_song].FullName);
            audiosource_player.clip = songRequest.GetAudioClip(false, false);
            play = true;
        }
    }

    public void Stop() {
        if (current_song != -1) {
            // Clearing the flag first stops LateUpdate from restarting the clip on the next frame.
            play = false;
            audiosource_player.Stop();
        }
    }

    public void Next() {
        if (current_song != -1) {
            // With three files, index 2 moves to (2 + 1) % 3 = 0.
            current_song = (current_song + 1) % files.Length;
            song_name.text = files[current_song].Name.ToUpper();
            Play();
        }
    }
    public void Prev() {
        if (current_song != -1) {
            current_song = mod(current_song - 1, files.Length);
            song_name.text = files[current_song].Name.ToUpper();
            Play();
        }
    }

    void LateUpdate() {
        // Starts the background music if it finished loading, is supposed to be playing and is not playing yet
        if (play == true && !audiosource_player.isPlaying && audiosource_player.clip.isReadyToPlay) {
            audiosource_player.Play();
        }
    }

    /// <summary>
    /// Returns a non-negative remainder, because C# % keeps the sign of x; mod(-1, 3) = (-1 % 3 +
    /// 3) % 3 = 2, so Prev from the first song goes to the last.
    /// </summary>
    int mod(int x, int m) {
        return (x % m + m) % m;
    }
}
