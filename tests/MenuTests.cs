/*
 * Drives the menu objects of scenes 0 and 2 through Engine.Tap and Engine.Drag. The tests then
 * check window positions, active flags, the loaded level and saved PlayerPrefs values. Each test
 * starts with Game.Open, which clears PlayerPrefs, resets the clock and rebuilds the scene, so
 * each test begins from fresh objects and empty prefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SettingsWindowOpensOnATapAndClosesByItsButtonOrTheModeMenuButNotAfterAWin()
    {
        Game.Open(2);
        Vector3 closed = new Vector3(1000, 0, 0);
        // Each Tap runs a whole frame, plus more frames while a scene load is pending, so the
        // assertion right after it already sees the result.
        Engine.Tap("Setting");
        Assert.Equal(Game.At("Setting_Point"), Game.At("Setting_Window"));
        Engine.Tap("Close");
        Assert.Equal(closed, Game.At("Setting_Window"));
        Engine.Tap("Setting");
        Engine.Tap("Button");
        Assert.Equal(closed, Game.At("Setting_Window"));
        // OneMoveFromWin lays out the tiles and runs a frame, and tapping the tile it returns
        // wins. After the win, a Setting tap must leave the window closed.
        Engine.Tap(Game.OneMoveFromWin(4));
        Engine.Tap("Setting");
        Assert.Equal(closed, Game.At("Setting_Window"));
    }

    [Fact]
    public void ModeMenuSwitchesToTheModeCanvasAndCameraAndBack()
    {
        Game.Open(2);
        Assert.False(Game.Active("Canvas_Mode"));
        Engine.Tap("Button");
        Assert.True(Game.Active("Canvas_Mode") && Game.Active("_Camera_2"));
        Assert.False(Game.Active("Canvas") || Game.Active("Main Camera"));
        Engine.Tap("Back");
        Assert.True(Game.Active("Canvas") && Game.Active("Main Camera"));
        Assert.False(Game.Active("Canvas_Mode") || Game.Active("_Camera_2"));
    }

    [Fact]
    public void ModeAndThemeButtonsOpenTheirScenes()
    {
        Game.Open(0);
        Engine.Tap("Mode_1");
        Assert.Equal(3, Application.loadedLevel);
        Engine.Tap("_Sceane04");
        Assert.Equal(4, Application.loadedLevel);
        Engine.Tap("_Sceane02");
        Assert.Equal(2, Application.loadedLevel);
        // PlayerPrefs survive scene loads within a test, because only Game.Open clears them. That
        // is how S01 can reach 2 across two loads.
        Engine.Tap("Thems");
        Assert.Equal(1, PlayerPrefs.GetInt("S01"));
        Assert.Equal(1, Application.loadedLevel);
        Engine.Tap("Thems");
        Assert.Equal(2, PlayerPrefs.GetInt("S01"));
        Assert.Equal(2, Application.loadedLevel);
        Engine.Tap("Thems_2");
        Engine.Tap("Thems_2");
        Assert.Equal(1, PlayerPrefs.GetInt("S02"));
    }

    [Fact]
    public void NewGameDialogOpensAtPos1NoHidesItAndYesReshuffles()
    {
        Game.Open(2);
        Vector3 blank = Game.At("0");
        // Taps a tile directly above the blank, or below it when the blank is in the top row, so
        // at least one move is made before the restart.
        Engine.Tap(Game.TileAt(blank.x, blank.y + 1) ?? Game.TileAt(blank.x, blank.y - 1));
        Matrix old = Game.Get<Matrix>("Panel");
        Engine.Tap("Restart");
        Assert.Equal(Game.At("Pos_1"), Game.At("NewGameWindow"));
        Engine.Tap("NO");
        Assert.Equal(new Vector3(1000, 0, 0), Game.At("NewGameWindow"));
        Engine.Tap("YES");
        Assert.Equal(2, Application.loadedLevel);
        // The old Matrix converts to false because YES reloaded scene 2, and rebuilding marked
        // every old object destroyed.
        Assert.False(old);
        Assert.Equal("0", Game.Text("ScoreText"));
        Assert.Equal(0, Game.Get<Matrix>("Panel").N % 2);
    }

    [Fact]
    public void ModeListScrollsByATapAndEachDragFrame()
    {
        Game.Open(2);
        Engine.Tap("_Up");
        Engine.Drag("_Up");
        // Precision 4 compares to four decimal places, because the float steps may not land
        // exactly on 0.3.
        Assert.Equal(0.3f, Game.At("Array_Elements").y, 4);
        Engine.Tap("_Down");
        Assert.Equal(0.1f, Game.At("Array_Elements").y, 4);
        Engine.Drag("_Down");
        Assert.Equal(0f, Game.At("Array_Elements").y, 4);
    }
}
