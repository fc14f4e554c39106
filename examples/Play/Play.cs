using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The example: it does the engine's part. It opens scene 0, then reads standard input a line at a
/// time: a name taps that object (a tile by its number), "drag NAME" drags it and "show NAME"
/// prints it. After each line it prints the scene shown, the board and every text.
/// </summary>
public static class Play
{
    static void Main()
    {
        Stopwatch clock = Stopwatch.StartNew();
        Engine.Scenes = Scenes.List;
        Engine.Open(0);
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            Time.time = (float)clock.Elapsed.TotalSeconds;
            // The engine runs frames all the time: one at the line's time, before acting on it.
            Engine.Frame();
            if (line.StartsWith("drag "))
            {
                Engine.Drag(line.Substring(5));
            }
            else if (line.StartsWith("show "))
            {
                Show(line.Substring(5));
            }
            else
            {
                Engine.Tap(line);
            }
            Print();
        }
    }

    static void Show(string name)
    {
        foreach (GameObject obj in Engine.Scene)
        {
            if (obj.name == name)
            {
                SpriteRenderer renderer = obj.GetComponent<SpriteRenderer>();
                AudioSource audio = obj.GetComponent<AudioSource>();
                Console.WriteLine(name + ": position " + obj.transform.position + ", active " + obj.active
                    + ", sprite " + (renderer != null && renderer.sprite ? renderer.sprite.name : "none")
                    + (audio != null ? ", volume " + audio.volume + ", playing " + audio.isPlaying : ", no audio"));
            }
        }
    }

    static void Print()
    {
        Console.WriteLine("scene " + Application.loadedLevel);
        GameObject panel = GameObject.Find("Panel");
        if (panel != null)
        {
            int size = panel.GetComponent<Matrix>().Size;
            string[,] board = new string[size, size];
            for (int value = 0; value < size * size; value++)
            {
                Vector3 position = GameObject.Find(value.ToString()).transform.position;
                board[(int)Math.Round(-position.y), (int)Math.Round(position.x)] = value.ToString();
            }
            for (int row = 0; row < size; row++)
            {
                string cells = "";
                for (int col = 0; col < size; col++)
                {
                    cells += string.Format("{0,3}", board[row, col] ?? ".");
                }
                Console.WriteLine(cells);
            }
        }
        foreach (GameObject obj in Engine.Scene)
        {
            Text text = obj.GetComponent<Text>();
            if (text != null)
            {
                Console.WriteLine(obj.name + ": " + text.text);
            }
        }
    }
}
