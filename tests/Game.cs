using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the example's scenes with no settings kept, and reads and lays out their boards.
/// </summary>
public static class Game
{
    public static void Open(int scene)
    {
        PlayerPrefs.DeleteAll();
        Time.time = 0f;
        Engine.Scenes = Scenes.List;
        Engine.Open(scene);
    }

    // A scene of the test's own objects, in no build order: built, started and updated once.
    public static void Make(Action build)
    {
        PlayerPrefs.DeleteAll();
        Engine.Scenes = new Action[] { build };
        Engine.Open(0);
    }

    public static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static string Text(string name)
    {
        return Get<Text>(name).text;
    }

    public static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    // Whether the object of that name, found among the inactive ones too, is active.
    public static bool Active(string name)
    {
        foreach (GameObject obj in Engine.Scene)
        {
            if (obj.name == name)
            {
                return obj.active;
            }
        }
        throw new ArgumentException(name);
    }

    public static void Swap(string a, string b)
    {
        Vector3 first = At(a);
        GameObject.Find(a).transform.position = At(b);
        GameObject.Find(b).transform.position = first;
    }

    // How many cells the tiles of a size × size board stand on.
    public static int Cells(int size)
    {
        HashSet<(float, float)> cells = new HashSet<(float, float)>();
        for (int value = 0; value < size * size; value++)
        {
            Vector3 position = At(value.ToString());
            cells.Add((position.x, position.y));
        }
        return cells.Count;
    }

    public static void Put(string name, float x, float y)
    {
        GameObject.Find(name).transform.position = new Vector3(x, y, -2.67f);
    }

    // The name of the tile on cell (x, y), else null.
    public static string TileAt(float x, float y)
    {
        for (int value = 1; value < 25; value++)
        {
            GameObject tile = GameObject.Find(value.ToString());
            if (tile != null && tile.transform.position.x == x && tile.transform.position.y == y)
            {
                return tile.name;
            }
        }
        return null;
    }

    // Lays the board out solved but for the last tile and the blank, which stand swapped, and
    // returns the last tile's name: a tap on it wins.
    public static string OneMoveFromWin(int size)
    {
        for (int cell = 0; cell < size * size - 2; cell++)
        {
            Put((cell + 1).ToString(), cell % size, -(cell / size));
        }
        string last = (size * size - 1).ToString();
        Put(last, size - 1, 1 - size);
        Put("0", size - 2, 1 - size);
        Engine.Frame();
        return last;
    }
}
