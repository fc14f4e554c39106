/*
 * Sets up and checks a sliding-tile puzzle of Size×Size tiles (4 or 5), where each entry of units
 * is a tile GameObject and units[0] stands for the empty cell. Start reads the grid's column and
 * row coordinates from the tiles' starting scene positions. It then builds a scrambled board in a
 * local array, moves each tile to its cell, shows the parity sum and attempt count, and requests a
 * banner ad. For Size 4 the board is a random shuffle that is redrawn until a parity test passes;
 * for Size 5 it comes from a random walk of the empty cell. Update compares every tile's rounded
 * position with its solved cell each frame and sets Stop_Win when every row matches.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class Matrix : MonoBehaviour
{ 
    /// <summary>
    /// Set once a shuffled 4×4 board passes the parity test, which ends the reshuffle loop in
    /// Start.
    /// </summary>
    private bool Solvable; 

    GameObject Sceane;
    /// <summary>
    /// Z depth given to every tile when Start places it.
    /// </summary>
    private const float zP = -2.67f;
    int a;

    /// <summary>
    /// Set by Update when the solved layout is reached; Run_Text reads it to mute its audio.
    /// Nothing in this class clears it.
    /// </summary>
    public bool Stop_Win;

    public int last;
    public GameObject[] units;
    /// <summary>
    /// Parity sum from the last 4×4 shuffle: the inversion count plus the 1-based row of the empty
    /// cell. For Size 5 it stays at 1.
    /// </summary>
    public int N;
    public int rea = 100;

    /// <summary>
    /// x1..x5 are the column x coordinates and y1..y5 the row y coordinates of the grid. They are
    /// read once in Start and used both to place tiles and to test the solved layout in Update.
    /// </summary>
    float x1;
    float x2;
    float x3;
    float x4;
    float y1;
    float y2;
    float y3;
    float y4;
    float x5;
    float y5;

    public int Size;
    /// <summary>
    /// Number of 4×4 shuffles tried, including the one that passed; it is shown in the score text.
    /// </summary>
    public int g;
    /// <summary>
    /// 1-based row of the empty cell in the last 4×4 shuffle.
    /// </summary>
    public int e;

    public Text score;
    /// <summary>
    /// Interstitial created on a 5×5 win; OnAdLoaded also shows it.
    /// </summary>
    InterstitialAd ad;
    private const string banner = "ca-app-pub-0000000000000000/0000000000";
    const string Big_banner_win = "ca-app-pub-0000000000000000/1111111111";

    public int[,] m2 = new int[4, 4];


    public Text WinText;

    // Start is called before the first frame update
    void Start()
    { 
        // The tiles must start the scene in solved order. units[1..Size] lie on the top row and
        // give the column x values, and units[1], units[1+Size], and so on give the row y values.
        // This read happens before any tile is moved, and any other Size leaves all coordinates at
        // 0.
        if (Size == 4)
        {
            x1 = units[1].transform.position.x; x2 = units[2].transform.position.x; x3 = units[3].transform.position.x; x4 = units[4].transform.position.x;
            y1 = units[1].transform.position.y; y2 = units[5].transform.position.y; y3 = units[9].transform.position.y; y4 = units[13].transform.position.y;
        }
        if (Size == 5)
        {
            x1 = units[1].transform.position.x; x2 = units[2].transform.position.x; x3 = units[3].transform.position.x; x4 = units[4].transform.position.x; x5 = units[5].transform.position.x;
            y1 = units[1].transform.position.y; y2 = units[6].transform.position.y; y3 = units[11].transform.position.y; y4 = units[16].transform.position.y;  y5 = units[21].transform.position.y;
        }

        int k, b, i, j, m, n = 0, l = 0, p, s, x, y, z;
        // Working board in row-major order: m1[row, col] holds the number of the tile at that
        // cell, with 0 for the empty cell.
        int[,] m1 = new int[Size, Size]; 

        e = 0;
        N = 1; 

        if (Size == 5)
        {
            b = 1;
            // Fills the solved board 1, 2, ... row by row and turns the last number into 0. For
            // Size 5 this gives 1..24 with [4,4], which received 25, set to 0.
            for (var a = 0; a <= m1.GetUpperBound(0); a++)
                for (var aa= 0; aa <= m1.GetUpperBound(1); aa++)
                {
                    m1[a, aa] = b;
                        if (m1[a, aa] == 16 && Size == 4)
                        {
                            m1[a, aa] = 0;
                        }
                        if (m1[a, aa]== 25 && Size == 5)
                        {
                            m1[a, aa] = 0;
                        }

                    b = b + 1;
                } 

            // p is the empty cell's column and s its row, starting at the bottom-right corner
            // [4,4]. Each step slides a neighbouring tile into the empty cell, so every board
            // reached this way can be solved by the player.
            p = 4; s = 4; 
            System.Random random = new System.Random(); 
            System.Random random2 = new System.Random(); 
            // Each step draws x and y in 0..999. x ≤ 500 picks a horizontal move and x > 500 a
            // vertical one; y ≤ 500 moves the empty cell toward higher indices (right or down) and
            // y > 500 toward lower ones (left or up). The bound random.Next(1000, 3000) is drawn
            // again at each loop test.
            for (int slide = 0; slide <= random.Next(1000, 3000); slide++)
            {
                x = random2.Next(0, 1000);
                y = random2.Next(0, 1000);
                // These guards rewrite y when the chosen move would leave the 5×5 grid at an edge
                // (index 0 or 4). Example: p = 0, s = 2, x = 300, y = 800 would move to column -1,
                // so y becomes 10 and the empty cell moves right instead.
                if (p == 0 && s != 0 && s != 4 && x <= 500 && y > 500)
                    y = 10;
                if (s == 0 && p != 0 && p != 4 && x > 500)
                    y = 10;
                if (p == 4 && s != 0 && s != 4 && x <= 500 && y <= 500)
                    y = 600;
                if (s == 4 && p != 0 && p != 4 && x > 500 && y <= 500)
                    y = 600;

                // At a corner both axes sit at an edge, so the direction is forced on whichever
                // axis x picks. For example, at p = 0, s = 0 any y > 500 becomes 10.
                if (p == 0)
                {
                    if (s == 0 && y > 500)
                        y = 10;
                    if (s == 4)
                    {
                        if (x <= 500 && y > 500)
                            y = 10;
                        if (x > 500 && y <= 500)
                            y = 600;
                    }
                }
                if (p == 4)
                {
                    if (s == 0)
                    {
                        if (x > 500 && y > 500)
                            y = 10;
                        if (x <= 500 && y <= 500)
                            y = 600;
                    }
                    if (s == 4 && y <= 500)
                        y = 600;
                }


                // Each slide copies the neighbour's number into the empty cell, moves p or s to
                // the neighbour, and zeroes it; z keeps the old index.
                if (y <= 500)
                {
                    if (x <= 500)
                    {
                        z = p;
                        p = p + 1;
                        m1[s, z] = m1[s, p];
                        m1[s, p] = 0;
                    }
                    if (x > 500)
                    {
                        z = s;
                        s = s + 1;
                        m1[z, p] = m1[s, p];
                        m1[s, p] = 0;
                    }
                }
                if (y > 500)
                {
                    if (x <= 500)
                    {
                        z = p;
                        p = p - 1;
                        m1[s, z] = m1[s, p];
                        m1[s, p] = 0;
                    }
                    if (x > 500)
                    {
                        z = s;
                        s = s - 1;
                        m1[z, p] = m1[s, p];
                        m1[s, p] = 0;
                    }
                }
                 
            }

            // If the walk ends with the empty cell back at [4,4], the tile above is moved down so
            // the empty cell leaves that corner.
            if (p == 4 && s == 4)
            {
                x = random2.Next(1, 2);
                y = random2.Next(1, 2);
                if (x == 1)
                {
                    p = p - 1;
                    m1[p + 1, s] = m1[p, s];
                    m1[p, s] = 0;
                    x = 0;
                }
                if (x == 2)
                {
                    s = s - 1;
                    m1[p, s + 1] = m1[p, s];
                    m1[p, s] = 0;
                    x = 0;
                } 
            }
        }
        // Size 4 shuffles freely and repeats until the parity rule marks the board solvable. Each
        // attempt rebuilds the solved board, increments g, and resets N, e and l.
        if (Size == 4)
        {
            while (Solvable == false) {
                 N = 0;
                e = 0;
                l = 0;
                b = 1;

                g++;
                for (var a = 0; a <= m1.GetUpperBound(0); a++)
                    for (var aa = 0; aa <= m1.GetUpperBound(1); aa++)
                    {
                        m1[a, aa] = b;
                        if (m1[a, aa] == 16 && Size == 4)
                        {
                            m1[a, aa] = 0;
                        }
                        if (m1[a, aa] == 25 && Size == 5)
                        {
                            m1[a, aa] = 0;
                        }
                        b = b + 1;
                    }
                System.Random random3 = new System.Random();
                // Swaps each cell with a randomly chosen cell, with indices 0..3 on each axis. The
                // result can be an unsolvable layout, which the parity test below rejects.
                for (int row = 0; row <= m1.GetUpperBound(0); row++)
                    for (int col = 0; col <= m1.GetUpperBound(1); col++)
                    {
                        i = random3.Next(0, m1.GetUpperBound(1) + 1);
                        j = random3.Next(0, m1.GetUpperBound(0) + 1);
                        k = m1[i, j];
                        m1[i, j] = m1[row, col];
                        m1[row, col] = k;
                    }


                m = 0;
                n = 0;
                // Counts inversions. For each cell in row-major order, m counts the later
                // non-empty cells that hold a smaller number. n adds the previous cell's m before
                // m is reset; the last cell's m is always 0, so n ends as the full count. e
                // records the 1-based row of the 0.
                for (int row = 0; row <= m1.GetUpperBound(0); row++)
                    for (int col = 0; col <= m1.GetUpperBound(1); col++)
                    {

                        l = m1[row, col];
                        if (m1[row, col] == 0)
                            e = row + 1;
                        n = n + m;
                        m = 0;
                        i = col;
                        // The scan starts at the current column on the current row; after that, i
                        // = 0 restarts it at column 0 for each later row.
                        for (j = row; j <= m1.GetUpperBound(0); j++)
                        {
                            for (; i <= m1.GetUpperBound(1); i++)
                            {
                                if (l > m1[j, i] && m1[j, i] != 0)
                                {
                                    m = m + 1;
                                }
                            }
                            i = 0;
                        }
                    }
                // Worked example: reading 2,1,3,...,15 with 0 last gives 1 inversion and e = 4, so
                // N = 5 is odd and the board is reshuffled. Reading 1,2,...,15 with 0 last gives N
                // = 4, which ends the loop. An even N is the usual 15-puzzle solvability rule when
                // the empty cell's row is counted from the top.
                N = n + e;

                if (Size == 4 && N % 2 == 0)
                    Solvable = true;
                if (Size == 5 && N % 8 == 0)
                    Solvable = true; 
            }
        }
            // For the number l at [row, col], the tile units[l] moves to that column's x and that
            // row's y at depth zP, with units[0] taking the empty cell. The nested tests cover up
            // to 5 rows and columns.
            for (int row = 0; row <= m1.GetUpperBound(0); row++)
                for (int col = 0; col <= m1.GetUpperBound(1); col++)
                {

                    l = m1[row, col];
                    Debug.Log(l);
                    // Linear search over units for the index equal to l. A number with no matching
                    // index leaves its tile where it was.
                    for (int n2 = 0; n2 <= units.GetUpperBound(0); n2++)
                    {
                        if (l == n2)
                        {
                            if (row == 0)
                            {
                                if (col == 0)
                                    units[n2].transform.position = new Vector3(x1, y1, zP);
                                if (col == 1)
                                    units[n2].transform.position = new Vector3(x2, y1, zP);
                                if (col == 2)
                                    units[n2].transform.position = new Vector3(x3, y1, zP);
                                if (col == 3)
                                    units[n2].transform.position = new Vector3(x4, y1, zP);
                                if (col == 4)
                                    units[n2].transform.position = new Vector3(x5, y1, zP);
                            }
                            if (row == 1)
                            {
                                if (col == 0)
                                    units[n2].transform.position = new Vector3(x1, y2, zP);
                                if (col == 1)
                                    units[n2].transform.position = new Vector3(x2, y2, zP);
                                if (col == 2)
                                    units[n2].transform.position = new Vector3(x3, y2, zP);
                                if (col == 3)
                                    units[n2].transform.position = new Vector3(x4, y2, zP);
                                if (col == 4)
                                    units[n2].transform.position = new Vector3(x5, y2, zP);
                            }
                            if (row == 2)
                            {
                                if (col == 0)
                                    units[n2].transform.position = new Vector3(x1, y3, zP);
                                if (col == 1)
                                    units[n2].transform.position = new Vector3(x2, y3, zP);
                                if (col == 2)
                                    units[n2].transform.position = new Vector3(x3, y3, zP);
                                if (col == 3)
                                    units[n2].transform.position = new Vector3(x4, y3, zP);
                                if (col == 4)
                                    units[n2].transform.position = new Vector3(x5, y3, zP);
                            }
                            if (row == 3)
                            {
                                if (col == 0)
                                    units[n2].transform.position = new Vector3(x1, y4, zP);
                                if (col == 1)
                                    units[n2].transform.position = new Vector3(x2, y4, zP);
                                if (col == 2)
                                    units[n2].transform.position = new Vector3(x3, y4, zP);
                                if (col == 3)
                                    units[n2].transform.position = new Vector3(x4, y4, zP);
                                if (col == 4)
                                    units[n2].transform.position = new Vector3(x5, y4, zP);
                            }
                            if (row == 4)
                            {
                                if (col == 0)
                                    units[n2].transform.position = new Vector3(x1, y5, zP);
                                if (col == 1)
                                    units[n2].transform.position = new Vector3(x2, y5, zP);
                                if (col == 2)
                                    units[n2].transform.position = new Vector3(x3, y5, zP);
                                if (col == 3)
                                    units[n2].transform.position = new Vector3(x4, y5, zP);
                                if (col == 4)
                                    units[n2].transform.position = new Vector3(x5, y5, zP);
                            }
                        }
                    }
                }

        // score is optional; when it is set, it shows the parity sum and the attempt count.
        if (score)
        { 
                score.text = "N=" + N + " and G=" + g;
        }


        // Requests a standard banner at the bottom of the screen using the ad unit id in banner.
        BannerView bannerView = new BannerView(banner, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

    }


    /// <summary>
    /// Shows the interstitial held in ad, which is assigned only when Update sees a 5×5 win.
    /// </summary>
    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }


    /// <summary>
    /// Per-row solved flags, Check1 for the top row through Check5 for the fifth row.
    /// </summary>
    public bool Check1, Check2, Check3, Check4, Check5;

    /// <summary>
    /// Returns Check unchanged.
    /// </summary>
    public static bool Wins(bool Check)
    {
        bool Win;
        if (Check == true)
            Win = true;
        else
            Win = false;
        return Win;
    }
    // Update is called once per frame
    public void Update()
    {
        // A row passes when every tile in it sits at its column's x and the row's y, with both
        // sides rounded to 3 decimals so small float drift does not fail the test. The nested ifs
        // set the flag only if every comparison holds.
        Check1 = Check2 = Check3 = Check4 = Check5 = false;
        if (Size == 4)
        {
            if (Math.Round(units[1].transform.position.y, 3) == Math.Round(y1, 3))
                if (Math.Round(units[2].transform.position.y, 3) == Math.Round(y1, 3))
                    if (Math.Round(units[3].transform.position.y, 3) == Math.Round(y1, 3))
                        if (Math.Round(units[4].transform.position.y, 3) == Math.Round(y1, 3))
                            if (Math.Round(units[1].transform.position.x, 3) == Math.Round(x1, 3))
                                if (Math.Round(units[2].transform.position.x, 3) == Math.Round(x2, 3))
                                    if (Math.Round(units[3].transform.position.x, 3) == Math.Round(x3, 3))
                                        if (Math.Round(units[4].transform.position.x, 3) == Math.Round(x4, 3))
                                            Check1 = true;
            if (Math.Round(units[5].transform.position.y, 3) == Math.Round(y2, 3))
                if (Math.Round(units[6].transform.position.y, 3) == Math.Round(y2, 3))
                    if (Math.Round(units[7].transform.position.y, 3) == Math.Round(y2, 3))
                        if (Math.Round(units[8].transform.position.y, 3) == Math.Round(y2, 3))
                            if (Math.Round(units[5].transform.position.x, 3) == Math.Round(x1, 3))
                                if (Math.Round(units[6].transform.position.x, 3) == Math.Round(x2, 3))
                                    if (Math.Round(units[7].transform.position.x, 3) == Math.Round(x3, 3))
                                        if (Math.Round(units[8].transform.position.x, 3) == Math.Round(x4, 3))
                                            Check2 = true;

            if (Math.Round(units[9].transform.position.y, 3) == Math.Round(y3, 3))
                if (Math.Round(units[10].transform.position.y, 3) == Math.Round(y3, 3))
                    if (Math.Round(units[11].transform.position.y, 3) == Math.Round(y3, 3))
                        if (Math.Round(units[12].transform.position.y, 3) == Math.Round(y3, 3))
                            if (Math.Round(units[9].transform.position.x, 3) == Math.Round(x1, 3))
                                if (Math.Round(units[10].transform.position.x, 3) == Math.Round(x2, 3))
                                    if (Math.Round(units[11].transform.position.x, 3) == Math.Round(x3, 3))
                                        if (Math.Round(units[12].transform.position.x, 3) == Math.Round(x4, 3))
                                            Check3 = true;

            // The bottom row holds units[13..15] and then units[0], so the empty cell must end in
            // the bottom-right corner.
            if (Math.Round(units[13].transform.position.y, 3) == Math.Round(y4, 3))
                if (Math.Round(units[14].transform.position.y, 3) == Math.Round(y4, 3))
                    if (Math.Round(units[15].transform.position.y, 3) == Math.Round(y4, 3))
                        if (Math.Round(units[0].transform.position.y, 3) == Math.Round(y4, 3))
                            if (Math.Round(units[13].transform.position.x, 3) == Math.Round(x1, 3))
                                if (Math.Round(units[14].transform.position.x, 3) == Math.Round(x2, 3))
                                    if (Math.Round(units[15].transform.position.x, 3) == Math.Round(x3, 3))
                                        if (Math.Round(units[0].transform.position.x, 3) == Math.Round(x4, 3))
                                            Check4 = true;

            if (Check1 == true && Check2 == true && Check3 == true && Check4 == true)
            {
                Stop_Win = true;
            }
        }

        // The 5×5 check works the same way with five tiles per row and the x5 and y5 coordinates.
        if (Size == 5)
        {
            if (Math.Round(units[1].transform.position.y, 3) == Math.Round(y1, 3))
                if (Math.Round(units[2].transform.position.y, 3) == Math.Round(y1, 3))
                    if (Math.Round(units[3].transform.position.y, 3) == Math.Round(y1, 3))
                        if (Math.Round(units[4].transform.position.y, 3) == Math.Round(y1, 3))
                            if(Math.Round(units[5].transform.position.y, 3)==Math.Round(y1, 3))
                            if (Math.Round(units[1].transform.position.x, 3) == Math.Round(x1, 3))
                                if (Math.Round(units[2].transform.position.x, 3) == Math.Round(x2, 3))
                                    if (Math.Round(units[3].transform.position.x, 3) == Math.Round(x3, 3))
                                        if (Math.Round(units[4].transform.position.x, 3) == Math.Round(x4, 3))
                                        if (Math.Round(units[5].transform.position.x, 3) == Math.Round(x5, 3))
                                            Check1 = true;
            if (Math.Round(units[6].transform.position.y, 3) == Math.Round(y2, 3))
                if (Math.Round(units[7].transform.position.y, 3) == Math.Round(y2, 3))
                    if (Math.Round(units[8].transform.position.y, 3) == Math.Round(y2, 3))
                        if (Math.Round(units[9].transform.position.y, 3) == Math.Round(y2, 3))
                            if (Math.Round(units[10].transform.position.y, 3) == Math.Round(y2, 3))
                                if (Math.Round(units[6].transform.position.x, 3) == Math.Round(x1, 3))
                                    if (Math.Round(units[7].transform.position.x, 3) == Math.Round(x2, 3))
                                        if (Math.Round(units[8].transform.position.x, 3) == Math.Round(x3, 3))
                                            if (Math.Round(units[9].transform.position.x, 3) == Math.Round(x4, 3))
                                            if (Math.Round(units[10].transform.position.x, 3) == Math.Round(x5, 3))
                                                Check2 = true;

            if (Math.Round(units[11].transform.position.y, 3) == Math.Round(y3, 3))
                if (Math.Round(units[12].transform.position.y, 3) == Math.Round(y3, 3))
                    if (Math.Round(units[13].transform.position.y, 3) == Math.Round(y3, 3))
                        if (Math.Round(units[14].transform.position.y, 3) == Math.Round(y3, 3))
                        if (Math.Round(units[15].transform.position.y, 3) == Math.Round(y3, 3))
                            if (Math.Round(units[11].transform.position.x, 3) == Math.Round(x1, 3))
                                if (Math.Round(units[12].transform.position.x, 3) == Math.Round(x2, 3))
                                    if (Math.Round(units[13].transform.position.x, 3) == Math.Round(x3, 3))
                                        if (Math.Round(units[14].transform.position.x, 3) == Math.Round(x4, 3))
                                        if (Math.Round(units[15].transform.position.x, 3) == Math.Round(x5, 3))
                                            Check3 = true;

            if (Math.Round(units[16].transform.position.y, 3) == Math.Round(y4, 3))
                if (Math.Round(units[17].transform.position.y, 3) == Math.Round(y4, 3))
                    if (Math.Round(units[18].transform.position.y, 3) == Math.Round(y4, 3))
                        if (Math.Round(units[19].transform.position.y, 3) == Math.Round(y4, 3))
                            if (Math.Round(units[20].transform.position.y, 3) == Math.Round(y4, 3))
                                if (Math.Round(units[16].transform.position.x, 3) == Math.Round(x1, 3))
                                    if (Math.Round(units[17].transform.position.x, 3) == Math.Round(x2, 3))
                                        if (Math.Round(units[18].transform.position.x, 3) == Math.Round(x3, 3))
                                            if (Math.Round(units[19].transform.position.x, 3) == Math.Round(x4, 3))
                                            if (Math.Round(units[20].transform.position.x, 3) == Math.Round(x5, 3))
                                                Check4 = true;

            // The last row ends with units[0] at x5, the bottom-right corner.
            if (Math.Round(units[21].transform.position.y, 3) == Math.Round(y5, 3))
                if (Math.Round(units[22].transform.position.y, 3) == Math.Round(y5, 3))
                    if (Math.Round(units[23].transform.position.y, 3) == Math.Round(y5, 3))
                        if (Math.Round(units[24].transform.position.y, 3) == Math.Round(y5, 3))
                        if (Math.Round(units[0].transform.position.y, 3) == Math.Round(y5, 3))
                                if (Math.Round(units[21].transform.position.x, 3) == Math.Round(x1, 3))
                                    if (Math.Round(units[22].transform.position.x, 3) == Math.Round(x2, 3))
                                        if (Math.Round(units[23].transform.position.x, 3) == Math.Round(x3, 3))
                                            if (Math.Round(units[24].transform.position.x, 3) == Math.Round(x4, 3))
                                                if (Math.Round(units[0].transform.position.x, 3) == Math.Round(x5, 3))
                                                    Check5 = true;

            // Creates and loads a new interstitial on every frame the solved layout holds, shows
            // it only if IsLoaded reports it ready at once, then sets Stop_Win.
            if (Check1 == true && Check2 == true && Check3 == true && Check4 == true && Check5==true)
            {
                ad = new InterstitialAd(Big_banner_win);
                AdRequest request = new AdRequest.Builder().Build();
                ad.LoadAd(request);
                if (ad.IsLoaded())
                { 
                    ad.Show();
                }
                Stop_Win = true;
            } 
        }

    }
}
