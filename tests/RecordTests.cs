/*
 * Checks what a finished puzzle leaves behind. Game.OneMoveFromWin(n) yields a tile whose tap
 * completes an n-by-n board. The tests then read the win texts and the PlayerPrefs keys Records,
 * Records_5x5, Mode_Image_01, Wins and Best_Time_String. Tapping YES starts the next game, which
 * must show the kept record. Records for 4x4, 5x5 and image mode are stored under separate keys
 * and must not overwrite one another.
 */
using UnityEngine;
using Xunit;

public class RecordTests
{
    [Fact]
    public void AFourByFourWinKeepsTheRecordAndWinCountAndTheNextGameShowsTheRecord()
    {
        Game.Open(0);
        Engine.Tap(Game.OneMoveFromWin(4));
        Engine.Frame();
        string moves = Game.Text("ScoreText");
        // The move count shown in ScoreText becomes the stored record.
        Assert.Equal(moves, PlayerPrefs.GetInt("Records").ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("Wins"));
        Assert.Equal("Score: " + moves, Game.Text("Score_F"));
        Assert.Equal(moves, Game.Text("RecordText"));
        Assert.Equal("Record: " + moves, Game.Text("Final_Record"));
        // After YES the new game must still show the stored record.
        Engine.Tap("YES");
        Assert.Equal(moves, Game.Text("RecordText"));
        Assert.Equal("Wins: 1", Game.Text("Wins"));
    }

    [Fact]
    public void FiveByFiveAndImageModeWinsKeepTheirOwnRecords()
    {
        Game.Open(4);
        Engine.Tap(Game.OneMoveFromWin(5));
        Engine.Frame();
        Assert.Equal(Game.Text("ScoreText"), PlayerPrefs.GetInt("Records_5x5").ToString());
        // A 5x5 win writes only its own key and leaves the 4x4 record at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Records"));
        // A win that sets the record counts as much as one that does not.
        int once = PlayerPrefs.GetInt("Wins");
        Engine.Tap("YES");
        Engine.Tap(Game.OneMoveFromWin(5));
        Engine.Frame();
        // The second win adds the same amount as the first, so Wins doubles.
        Assert.Equal(2 * once, PlayerPrefs.GetInt("Wins"));

        Game.Open(0);
        // Seeded after opening: a 4x4 record of 500 and an image-mode record of 400.
        PlayerPrefs.SetInt("Records", 500);
        PlayerPrefs.SetInt("Mode_Image_01", 400);
        Engine.Tap("Mode_1");
        Engine.Tap(Game.OneMoveFromWin(4));
        Engine.Frame();
        string moves = Game.Text("ScoreText");
        // In image mode the score goes to Mode_Image_01, and the 4x4 value of 500 is left
        // untouched.
        Assert.Equal(moves, PlayerPrefs.GetInt("Mode_Image_01").ToString());
        Assert.Equal(500, PlayerPrefs.GetInt("Records"));
        Assert.Equal(1, PlayerPrefs.GetInt("Wins"));
        Engine.Tap("YES");
        Assert.Equal(moves, Game.Text("RecordText"));
    }

    [Theory]
    [InlineData(75f, "01:15")]
    [InlineData(605f, "10:05")]
    [InlineData(615f, "10:15")]
    public void TimerShowsMinutesAndSeconds(float seconds, string shown)
    {
        Game.Open(2);
        Time.time = seconds;
        Engine.Frame();
        Assert.Equal(shown, Game.Text("timertext"));
    }

    [Fact]
    public void AWinKeepsTheBestTimePerSizeAndTheTimeWithTheRecord()
    {
        Game.Open(2);
        Time.time = 125f;
        Engine.Tap(Game.OneMoveFromWin(4));
        // A win at 125 s shows 02:05 as both the best time and the current time.
        Assert.Equal("Best Time: 02:05", Game.Text("best_time"));
        Assert.Equal("Now Time: 02:05", Game.Text("now_time"));
        Assert.Equal("Best Time + Record: 02:05", Game.Text("Time_and_Record"));
        Engine.Open(4);
        Time.time = 190f;
        Engine.Tap(Game.OneMoveFromWin(5));
        // This game opened at 125 s and was won at 190 s, so the timer shows 65 s, that is 01:05.
        // The 4x4 best time of 02:05 stays stored separately.
        Assert.Equal("Best Time: 01:05", Game.Text("best_time"));
        Assert.Equal("02:05", PlayerPrefs.GetString("Best_Time_String"));
    }

    [Fact]
    public void WinPanelMovesOntoPos1ShowsTheRecordAndPlaysItsSoundOnceWhileMusicIsOn()
    {
        Game.Open(2);
        AudioSource sound = Game.Get<AudioSource>("Win");
        Engine.Tap(Game.OneMoveFromWin(4));
        Engine.Frame();
        // The win panel must land on Pos_1.
        Assert.Equal(Game.At("Pos_1"), Game.At("Win"));
        Assert.True(sound.isPlaying);
        sound.Stop();
        // The sound must not restart after it has been stopped, so it plays only once per win.
        Engine.Frame();
        Assert.False(sound.isPlaying);

        // With the music switched off, the next win must stay silent but still show the stored
        // record.
        Engine.Tap("_Music_On");
        Engine.Tap("YES");
        sound = Game.Get<AudioSource>("Win");
        Engine.Tap(Game.OneMoveFromWin(4));
        Assert.Equal("Record: " + PlayerPrefs.GetInt("Records"), Game.Text("Final_Record"));
        Assert.NotEqual(0, PlayerPrefs.GetInt("Records"));
        Assert.False(sound.isPlaying);
    }
}
