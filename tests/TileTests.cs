/*
 * Checks tile movement around the blank tile "0" with the Game helpers: Game.TileAt finds a tile
 * by its cell, and Game.Swap arranges a board before any tap. The tests expect a tap to swap a
 * tile with the blank only when the two share an edge. Each swap counts one move and plays the
 * click while sound is on, and after a win every tap is ignored.
 */
using UnityEngine;
using Xunit;

public class TileTests
{
    [Fact]
    public void TapOnATileBesideTheBlankSwapsThemAndCountsOneMoveWithTheClickSoundWhileOn()
    {
        Game.Open(0);
        Vector3 blank = Game.At("0");
        // Picks the tile directly above the blank, or the one below if there is none above.
        string tile = Game.TileAt(blank.x, blank.y + 1) ?? Game.TileAt(blank.x, blank.y - 1);
        Vector3 from = Game.At(tile);
        Engine.Tap(tile);
        Assert.Equal(blank, Game.At(tile));
        Assert.Equal(from, Game.At("0"));
        Assert.Equal("1", Game.Text("ScoreText"));
        AudioSource click = Game.Get<AudioSource>(tile);
        Assert.True(click.isPlaying);

        click.Stop();
        Engine.Tap("_Sound_On");
        // Tapping the same tile again swaps it back and counts a second move, silently now that
        // sound is off.
        Engine.Tap(tile);
        Assert.Equal(from, Game.At(tile));
        Assert.Equal("2", Game.Text("ScoreText"));
        Assert.False(click.isPlaying);
    }

    [Fact]
    public void TilesTwoCellsAwayOrDiagonalToTheBlankStay()
    {
        Game.Open(2);
        if (Game.TileAt(0, 0) != null)
        {
            // Puts the blank at (0,0) so the neighbours tested next are known.
            Game.Swap("0", Game.TileAt(0, 0));
        }
        string below = Game.TileAt(0, -1);
        string beside = Game.TileAt(1, 0);
        string far = Game.TileAt(3, 0);
        Engine.Frame();
        Engine.Tap(beside);
        Engine.Tap(below);
        Engine.Tap(far);
        // Only the side tile moves. The blank then sits at (1,0), which leaves (0,-1) diagonal to
        // it and (3,0) two cells away, so both stay put.
        Assert.Equal(new Vector3(1, 0, -2.67f), Game.At("0"));
        Assert.Equal(below, Game.TileAt(0, -1));
        Assert.Equal(far, Game.TileAt(3, 0));
    }

    [Fact]
    public void AfterAWinNoTileMoves()
    {
        Game.Open(2);
        Engine.Tap(Game.OneMoveFromWin(4));
        Engine.Tap("15");
        // Tapping 15 after the win leaves it on its cell (2,-3).
        Assert.Equal("15", Game.TileAt(2, -3));
    }
}
