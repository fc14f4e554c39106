/*
 * Checks the game's scenes on the engine. Scene 0 sends play to the scene stored under S01, and
 * stores 2 on a first launch. Boards four and five wide start with every tile on its own cell and
 * an even N. The 5×5 layouts also have an even inversion count. WinsOnTheLastMoveOnly holds the
 * shared win check: it lays a board one move from solved, runs a frame with it broken elsewhere,
 * then restores it and makes the final move.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BoardTests
{
    [Fact]
    public void FirstLaunchStoresThemeTwoAndS01OpensItsScene()
    {
        // Game.Open clears PlayerPrefs, so this is a first launch, and the load of scene 2
        // finishes inside Open because Engine.Open settles pending loads.
        Game.Open(0);
        Assert.Equal(2, PlayerPrefs.GetInt("S01"));
        Assert.Equal(2, Application.loadedLevel);
        for (int scene = 1; scene <= 3; scene++)
        {
            PlayerPrefs.SetInt("S01", scene);
            // Engine.Open keeps PlayerPrefs, so the value just set decides the scene.
            Engine.Open(0);
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void FourByFourStartPassesTheParityRuleAndWinsOnceAllRowsAreInOrder()
    {
        Game.Open(2);
        Assert.Equal(0, Game.Get<Matrix>("Panel").N % 2);
        // 16 distinct cells means no two tiles, blank "0" included, share a position.
        Assert.Equal(16, Game.Cells(4));
        WinsOnTheLastMoveOnly(4, () => Game.Get<Matrix>("Panel").Stop_Win, Engine.Tap);
    }

    // The walk ends with the blank in its home corner about once in 75 starts.
    [Fact]
    public void FiveByFiveStartsPutEveryTileOnItsOwnCellAndWinOnceAllRowsAreInOrder()
    {
        Game.Open(4);
        for (int start = 0; start < 600; start++)
        {
            // Each Engine.Open rebuilds scene 4 for a fresh start, keeping the Scenes list set by
            // Game.Open above.
            Engine.Open(4);
            Assert.Equal(25, Game.Cells(5));
        }
        WinsOnTheLastMoveOnly(5, () => Game.Get<Matrix>("Panel").Stop_Win, Engine.Tap);
    }

    // lastMove makes the winning move with the last tile.
    static void WinsOnTheLastMoveOnly(int size, Func<bool> won, Action<string> lastMove)
    {
        string last = Game.OneMoveFromWin(size);
        Assert.False(won());
        // The last row in order with the row above it not: each row was in order once, yet no win.
        string end = (size * (size - 1)).ToString();
        // For size 4, end is 12 and before is 11, the last two cells of the third row, while the
        // last row holds 13, 14, 15 and the blank.
        string before = (size * (size - 1) - 1).ToString();
        // This swap alone would solve the board.
        Game.Swap(last, "0");
        Game.Swap(end, before);
        Engine.Frame();
        Assert.False(won());
        // Undoing both swaps in reverse order returns to one move from the win.
        Game.Swap(end, before);
        Game.Swap(last, "0");
        lastMove(last);
        Assert.True(won());
    }

    // A board five wide can be solved when its tiles, read row by row, have an even number of
    // inversions, wherever the blank stands.
    [Fact]
    public void Matrix5x5StartsAreSolvableLayoutsOfAll25TilesAndWinOnceItsFiveRowsAreInOrder()
    {
        _Matrix_5x5 matrix = null;
        for (int start = 0; start < 20; start++)
        {
            Game.Make(() =>
            {
                GameObject[] units = new GameObject[25];
                for (int cell = 0; cell < 25; cell++)
                {
                    // Tile (cell + 1) % 25 on each cell lays 1 to 24 in order with the blank on
                    // (4, -4), before the matrix starts.
                    units[(cell + 1) % 25] = new GameObject(((cell + 1) % 25).ToString());
                    units[(cell + 1) % 25].transform.position = new Vector2(cell % 5, -(cell / 5));
                }
                matrix = new GameObject("Matrix").AddComponent<_Matrix_5x5>();
                matrix.units = units;
            });
            Assert.Equal(0, matrix.N % 2);
            Assert.Equal(25, Game.Cells(5));
            List<int> tiles = new List<int>();
            for (int cell = 0; cell < 25; cell++)
            {
                // TileAt searches 1 to 24 only, so the blank is skipped and the list keeps the
                // other tiles in row order.
                string tile = Game.TileAt(cell % 5, -(cell / 5));
                if (tile != null)
                {
                    tiles.Add(int.Parse(tile));
                }
            }
            int inversions = 0;
            for (int i = 0; i < tiles.Count; i++)
            {
                for (int j = i + 1; j < tiles.Count; j++)
                {
                    if (tiles[i] > tiles[j])
                    {
                        inversions++;
                    }
                }
            }
            Assert.Equal(0, inversions % 2);
        }
        WinsOnTheLastMoveOnly(5, () => matrix.Stop_Win, last =>
        {
            Game.Swap(last, "0");
            Engine.Frame();
        });
    }
}
