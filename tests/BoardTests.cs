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
    public void FourByFourStartPassesTheParityRuleAndWinsOnceAllRowsAreInOrder()
    {
        Game.Open(2);
        Assert.Equal(0, Game.Get<Matrix>("Panel").N % 2);
        Assert.Equal(16, Game.Cells(4));
        WinsOnTheLastMoveOnly(4);
    }

    // The walk ends with the blank in its home corner about once in 75 starts.
    [Fact]
    public void FiveByFiveStartsPutEveryTileOnItsOwnCellAndWinOnceAllRowsAreInOrder()
    {
        Game.Open(4);
        for (int start = 0; start < 600; start++)
        {
            Engine.Open(4);
            Assert.Equal(25, Game.Cells(5));
        }
        WinsOnTheLastMoveOnly(5);
    }

    static void WinsOnTheLastMoveOnly(int size)
    {
        Matrix matrix = Game.Get<Matrix>("Panel");
        string last = Game.OneMoveFromWin(size);
        Assert.False(matrix.Stop_Win);
        // The last row in order with the row above it not: each row was in order once, yet no win.
        string end = (size * (size - 1)).ToString();
        string before = (size * (size - 1) - 1).ToString();
        Game.Swap(last, "0");
        Game.Swap(end, before);
        Engine.Frame();
        Assert.False(matrix.Stop_Win);
        Game.Swap(end, before);
        Game.Swap(last, "0");
        Engine.Tap(last);
        Assert.True(matrix.Stop_Win);
    }

    [Fact]
    public void Matrix5x5StartHasAnEvenNAndWinsOnceItsFourRowsAreInOrder()
    {
        _Matrix_5x5 matrix = null;
        Game.Make(() =>
        {
            GameObject[] units = new GameObject[25];
            for (int cell = 0; cell < 25; cell++)
            {
                units[(cell + 1) % 25] = new GameObject(((cell + 1) % 25).ToString());
                units[(cell + 1) % 25].transform.position = new Vector2(cell % 5, -(cell / 5));
            }
            matrix = new GameObject("Matrix").AddComponent<_Matrix_5x5>();
            matrix.units = units;
        });
        Assert.Equal(0, matrix.N % 2);
        for (int value = 1; value < 16; value++)
        {
            Game.Put(value.ToString(), (value - 1) % 4, -((value - 1) / 4));
        }
        Game.Put("0", 3, -2);
        Engine.Frame();
        Assert.False(matrix.Stop_Win);
        Game.Put("0", 3, -3);
        Engine.Frame();
        Assert.True(matrix.Stop_Win);
    }
}
