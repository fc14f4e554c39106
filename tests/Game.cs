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
