/*
 * Covers the music switch, the click-sound switch, the timed messages on the music object and the
 * Eggs object. Switch state is checked three ways: volume, sprite name and the PlayerPrefs keys
 * Ch_Music and Sound_Off. Engine.Open reloads a game so the tests can check that a saved setting
 * carries over.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundTests
{
    [Fact]
    public void MusicSwitchMutesAndUnmutesAndKeepsChMusicAndAWinMutes()
    {
        Game.Open(2);
        AudioSource music = Game.Get<AudioSource>("Music_Name");
        Engine.Tap("_Music_On");
        // Muting sets the volume to 0, stores Ch_Music as 1 and switches the sprite to "Offline".
        Assert.Equal(0f, music.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("Ch_Music"));
        Assert.Equal("Offline", Game.Get<SpriteRenderer>("_Music_On").sprite.name);
        Engine.Tap("_Music_On");
        Assert.Equal(1f, music.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("Ch_Music"));
        Engine.Tap(Game.OneMoveFromWin(4));
        // A win mutes the music even while the switch is on.
        Assert.Equal(0f, music.volume);
    }

    [Fact]
    public void AfterTheFirst1200SecondsAMessageAppearsAndTheNextComesLater()
    {
        Game.Open(2);
        Run_Text music = Game.Get<Run_Text>("Music_Name");
        Text message = Game.Get<Text>("Music_Name");
        Time.time = 1200f;
        Engine.Frame();
        // Nothing appears at exactly 1200 s; the first message needs a later time.
        Assert.Equal("", message.text);
        Time.time = 1201f;
        Engine.Frame();
        Assert.NotEqual("", message.text);
        // A shown message also puts the animator into Stop_Text.
        Assert.Equal("Stop_Text", Game.Get<Animator>("Music_Name").state);
        message.text = "";
        // N_Rnd is the next threshold, and again a message appears only after it is passed.
        Time.time = music.N_Rnd;
        Engine.Frame();
        Assert.Equal("", message.text);
        Time.time = music.N_Rnd + 1;
        Engine.Frame();
        Assert.NotEqual("", message.text);
    }

    [Fact]
    public void ClickSwitchKeepsSoundOffAndTheNextGameFollowsIt()
    {
        Game.Open(2);
        Engine.Tap("_Sound_On");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound_Off"));
        // Reopening reads Sound_Off back, so the click stays off and the sprite shows "Offline".
        Engine.Open(2);
        Assert.False(Game.Get<_Click_Off>("_Sound_On").Sound_Click);
        Assert.Equal("Offline", Game.Get<SpriteRenderer>("_Sound_On").sprite.name);
        Engine.Tap("_Sound_On");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound_Off"));
        Assert.True(Game.Get<_Click_Off>("_Sound_On").Sound_Click);
    }

    [Fact]
    public void TheTwentiethEggsTapShowsTheFirstMessageAndMutesTheMusicAndNextRemovesOneShotAudio()
    {
        Game.Open(2);
        // Nineteen taps must show no message.
        for (int tap = 1; tap < 20; tap++)
        {
            Engine.Tap("Eggs");
        }
        Assert.Equal("", Game.Text("Music_Name"));
        Engine.Tap("Eggs");
        Assert.StartsWith("What are you", Game.Text("Music_Name"));
        Assert.Equal(0f, Game.Get<AudioSource>("Music_Name").volume);
        Assert.True(Game.Get<AudioSource>("Eggs").isPlaying);
        new GameObject("One shot audio");
        Engine.Tap("Next");
        Assert.Null(GameObject.Find("One shot audio"));
    }
}
