using UnityEngine;
using Xunit;

public class BoardTests
{
    [Fact]
    public void FirstLaunchStoresThemeTwoAndS01OpensItsScene()
    {
        Game.Open(0);
        Assert.Equal(2, PlayerPrefs.GetInt("S01"));
        Assert.Equal(2, Application.loadedLevel);
        for (int scene = 1; scene <= 3; scene++)
        {
            PlayerPrefs.SetInt("S01", scene);
            Engine.Open(0);
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void TapOnATileBesideTheBlankSwapsThemAndCountsOneMove()
    {
        Game.Open(0);
        Vector3 blank = Game.At("0");
        string tile = Game.TileAt(blank.x, blank.y + 1) ?? Game.TileAt(blank.x, blank.y - 1);
        Vector3 from = Game.At(tile);
        Engine.Tap(tile);
        Assert.Equal(blank, Game.At(tile));
        Assert.Equal(from, Game.At("0"));
        Assert.Equal("1", Game.Text("ScoreText"));
    }
}
