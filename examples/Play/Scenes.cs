/*
 * Builds each scene of the game as plain objects, the way the editor would lay it out. List holds
 * one builder per build index, and the engine clears the previous scene before calling the entry
 * for the index it opens, so every object made here joins that scene. Index 0 holds only the Main
 * object, while indexes 1 to 4 all go through Board with a board size and a mode string for
 * Score_2. Board makes the tiles first, then the Panel whose Matrix, Score_2 and Timer are wired
 * to those tiles and to named Text objects, and then the other objects that the scripts look up by
 * name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes in build order, made as the editor lays them out: the objects that the
/// scripts find by name or by field, set as the inspector would set them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// An entry's place in this array is the build index that Application.LoadLevel and
    /// SceneManager.LoadScene name; entries 1 and 2 build identical scenes.
    /// </summary>
    public static readonly Action[] List =
    {
        Start,
        () => Board(4, ""),
        () => Board(4, ""),
        () => Board(4, "Image_01"),
        () => Board(5, "")
    };

    static void Start()
    {
        Add<Main>("Main");
    }

    /// <summary>
    /// The tiles are laid out solved, one unit apart, with "0" (the blank piece) in the last cell.
    /// </summary>
    static void Board(int size, string mode)
    {
        int cells = size * size;
        GameObject[] units = new GameObject[cells];
        for (int cell = 0; cell < cells; cell++)
        {
            // Each cell holds the next value, and the last cell wraps to 0, the blank: on a 4×4
            // board cell 0 gets tile 1, cell 14 gets 15 and cell 15 gets (15 + 1) % 16 = 0.
            // Because units is indexed by value and not by cell, units[0] is always the blank.
            int value = (cell + 1) % cells;
            // The column is cell % size and the row is cell / size, with y negated so that rows
            // run downward: cell 5 of a 4×4 board sits at (1, -1). Play's Print reads the board
            // back through -y and x.
            units[value] = At(value.ToString(), cell % size, -(cell / size));
        }

        GameObject panel = new GameObject("Panel");
        Matrix matrix = panel.AddComponent<Matrix>();
        matrix.Size = size;
        matrix.units = units;
        matrix.score = Add<Text>("Shuffle");
        Score_2 score = panel.AddComponent<Score_2>();
        // Score_2 and every tile's Test are given this same blank transform, so they all refer to
        // the one blank.
        score.N0 = units[0].transform;
        score.TimePoint = At("Move_Point", 100, 100).transform;
        score.ScoreText = Add<Text>("ScoreText");
        score.RecordText = Add<Text>("RecordText");
        score.Score_F = Add<Text>("Score_F");
        score.Wins = Add<Text>("Wins");
        score.Mode_Check = mode;
        Timer timer = panel.AddComponent<Timer>();
        timer.timertext = Add<Text>("timertext");
        timer.best_time = Add<Text>("best_time");
        timer.now_time = Add<Text>("now_time");
        timer.Time_and_Record = Add<Text>("Time_and_Record");

        Transform swap = At("Swap_Point", 100, 0).transform;
        // Only tiles 1 and up get a Test and an AudioSource. The blank gets neither, so a tap on
        // "0" reaches no script.
        for (int value = 1; value < cells; value++)
        {
            Test tile = units[value].AddComponent<Test>();
            tile.EndPoint = units[0].transform;
            tile.TimePoint = swap;
            units[value].AddComponent<AudioSource>();
        }

        _Click_Off click = Add<_Click_Off>("_Sound_On");
        click.gameObject.AddComponent<SpriteRenderer>();
        click.Offline = Blank("Offline");
        click.Online = Blank("Online");
        Sound_Off music = Add<Sound_Off>("_Music_On");
        // _Music_On starts with the Online sprite showing, but _Sound_On's renderer starts with no
        // sprite at all.
        music.gameObject.AddComponent<SpriteRenderer>().sprite = Blank("Online");
        music.Offline = Blank("Offline");
        music.Online = Blank("Online");

        Run_Text song = Add<Run_Text>("Music_Name");
        song.Author = song.gameObject.AddComponent<Text>();
        song.gameObject.AddComponent<Animator>();
        // The song's AudioSource is already playing when the scene is built, before any Start
        // runs.
        song.gameObject.AddComponent<AudioSource>().Play();
        Add<zEggs>("Eggs").gameObject.AddComponent<AudioSource>();
        Add<zNext>("Next");

        Setting setting = Add<Setting>("Setting");
        // The window starts at (1000, 0), the position that the tests treat as closed.
        // Setting_Point is where the window should stand when it is open.
        setting.Window = At("Setting_Window", 1000, 0);
        setting.TimePoint = At("Setting_Point", 1.5f, -1.5f);
        Add<Close>("Close");

        // These objects carry only a Transform. The scripts find them by name and switch their
        // active flags.
        new GameObject("Canvas");
        new GameObject("Canvas_Mode");
        new GameObject("Main Camera");
        new GameObject("_Camera_2");
        Add<zBackCameraMain>("Back");
        Add<Menu_Mode>("Button");

        Add<Restart>("Restart");
        At("NewGameWindow", 1000, 0);
        At("Pos_1", 1.5f, -1.5f);
        Add<ReloadeSceane>("YES");
        Add<NO_C>("NO");

        Win_1 win = Add<Win_1>("Win");
        win.transform.position = new Vector2(1000, 0);
        win.Final_Record = Add<Text>("Final_Record");
        win.gameObject.AddComponent<AudioSource>();

        new GameObject("Array_Elements");
        Add<Mode_1>("Mode_1");
        Add<_Sceane02>("_Sceane02");
        Add<_Sceane04>("_Sceane04");
        Add<Thems>("Thems");
        Add<Thems_2>("Thems_2");
        Add<_Up>("_Up");
        Add<_Down>("_Down");

        Add<Sceane>("Sceane");
        Add<Pos_01>("Pos_01");
        Add<Pos_02>("Pos_02");
        Add<Array>("Array");
    }

    /// <summary>
    /// Makes a new object with the given name in the current scene and returns its single added
    /// component. Callers reach the object through the component's gameObject.
    /// </summary>
    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject At(string name, float x, float y)
    {
        // The Vector2 converts to a Vector3 with z set to 0.
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector2(x, y);
        return obj;
    }

    // Missing art is a blank placeholder.
    static Sprite Blank(string name)
    {
        Sprite sprite = new Sprite();
        sprite.name = name;
        return sprite;
    }
}
