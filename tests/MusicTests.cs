/*
 * Tests the music player against real files under the fixed path /sdcard/music. Most tests write
 * one song at the top, one in a subfolder and a non-song file, then check scanning, playing and
 * wrap-around; one test checks the empty case. Dispose deletes what was written, and deletes
 * /sdcard itself only if it did not exist before.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MusicTests : IDisposable {
    const string Top = "/sdcard/music/test song.mp3", Folder = "/sdcard/music/test folder";
    /// <summary>
    /// Field initializers run before the constructor body, so this records the state before
    /// /sdcard/music is created.
    /// </summary>
    readonly bool fresh = !Directory.Exists("/sdcard");

    public MusicTests() {
        Directory.CreateDirectory("/sdcard/music");
    }

    public void Dispose() {
        File.Delete(Top);
        if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
        if (fresh) Directory.Delete("/sdcard", true);
    }

    static MusicPlayer Songs() {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(Top, "first");
        File.WriteAllText(Folder + "/last.mp3", "last");
        File.WriteAllText(Folder + "/cover.jpg", "not a song");
        var music = Start.Load().music;
        music.ScanSongs();
        return music;
    }

    [Fact]
    public void ScanFindsSongsInSubfolders() {
        var music = Songs();
        // Upper-case names and index 0 show that the top-level song comes first and the .jpg is
        // skipped.
        Assert.Equal("TEST SONG.MP3", music.song_name.text);
        Assert.Equal(0, music.current_song);
    }

    [Fact]
    public void PlayStartsOnALaterFrameAndNextPrevWrap() {
        var music = Songs();
        music.Play();
        // The test expects Play to take effect only on the next frame.
        Assert.False(music.audiosource_player.isPlaying);
        Engine.Frame();
        Assert.True(music.audiosource_player.isPlaying);
        var first = music.audiosource_player.clip;
        Assert.Equal("test song.mp3", first.name);
        music.Prev();
        // Prev from the first song wraps to the last; the old clip is expected to be destroyed,
        // which the stub's == reports as null.
        Assert.True(first == null);
        Assert.Equal("LAST.MP3", music.song_name.text);
        Assert.Equal("last.mp3", music.audiosource_player.clip.name);
        music.Next();
        Assert.Equal("TEST SONG.MP3", music.song_name.text);
        music.Stop();
        Engine.Frame();
        Assert.False(music.audiosource_player.isPlaying);
    }

    [Fact]
    public void NothingFoundLeavesEverythingAlone() {
        // Dispose of earlier tests leaves /sdcard/music empty, so the scan finds nothing.
        var music = Start.Load().music;
        music.ScanSongs();
        Assert.Equal("NOTHING FOUND", music.song_name.text);
        music.Play();
        music.Next();
        music.Prev();
        music.Stop();
        Engine.Frame();
        Assert.Equal("NOTHING FOUND", music.song_name.text);
        Assert.Equal(-1, music.current_song);
        Assert.Null(music.audiosource_player.clip);
    }
}
