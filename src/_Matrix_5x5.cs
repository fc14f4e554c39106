/*
 * Shuffles a 5x5 sliding-tile board into a layout whose count of out-of-order pairs among the
 * nonzero tiles is even. It then places the 25 tile objects in units at the matching grid
 * positions and checks every frame whether they are back in order. Start reads five column x
 * values and five row y values from the tiles' scene positions. It redraws random orders of 0..24
 * until the count is even, then moves units[v] to the cell holding v. Update compares each tile's
 * position, rounded to three decimals, with its home cell row by row and sets Check1..Check5 and
 * finally Stop_Win. After Start this class never moves a tile; Update only reads positions.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class _Matrix_5x5 : MonoBehaviour

{
    /// <summary>
    /// Each flag marks one row as in order. Update clears them at the start of each frame, so a
    /// row counts only while it is in order.
    /// </summary>
    public bool Check1, Check2, Check3, Check4, Check5;

    GameObject Sceane;
    //Init Matrix
    public int[,] m2 = new int[5,5];
    /// <summary>
    /// Depth given to every tile Start places. Update compares only x and y, so the depth never
    /// affects the row checks.
    /// </summary>
    const float zP = -2.67f;
    public int rea = 100;
    int a = 0;

    /// <summary>
    /// Starts false as a bool default and turns true in the first frame where Update finds all five
    /// rows in order.
    /// </summary>
    public bool Stop_Win;
    //True Matrix
    public int last = 0;

    //Movable objects
    public GameObject[] units;

    //Find n
    public int N = 1;

    //Find X, Y
    float x1, x2, x3, x4, x5;
    /// <summary>
    /// x1..x5 are the column positions and y1..y5 the row positions of the ordered grid, numbered
    /// from 1. Start fills them once; the placement step and every check in Update use only these
    /// ten values.
    /// </summary>
    float y1, y2, y3, y4, y5;

    //Canvas
    public Text WinText;

    /// <summary>
    /// Grid coordinates are read first because the placement step at the end moves the same tiles
    /// they come from; reading them afterwards would give shuffled positions.
    /// </summary>
    void Start()
    {
        // b goes up by one on each shuffle attempt; the loop's exit depends only on N.
        int b = 0;

        int e, g, i, j, k, l, m, n;
        // Working board indexed [row, column], both 0..4. Each cell holds a tile number 0..24, and
        // tile v ends up on the cell that holds v.
        int[,] p = new int[5,5];

        // Column x values come from tiles 1..5 and row y values from tiles 1, 6, 11, 16 and 21
        // before anything moves. Those tiles must start in their ordered places in the scene, and
        // units needs 25 entries.
        x1 = units[1].transform.position.x;
        x2 = units[2].transform.position.x;
        x3 = units[3].transform.position.x;
        x4 = units[4].transform.position.x;
        x5 = units[5].transform.position.x;

        // Each row height comes from the first tile of that row, so all five tiles in a row must
        // share it to three decimals for Update to accept the row.
        y1 = units[1].transform.position.y;
        y2 = units[6].transform.position.y;
        y3 = units[11].transform.position.y;
        y4 = units[16].transform.position.y;
        y5 = units[21].transform.position.y;

        n = 0;
        e = 0;
        // N starts odd so the shuffle loop below runs at least once.
        N = 1;

        //Find N
        while (N % 2 != 0)
        {
            // Every pass rebuilds p and recounts from zero, so nothing from a rejected shuffle
            // carries over except b.
            N = 0;
            e = 0;
            l = 0;
            g = 1;
            b++;
            //Init random matrix
            for (int y = 0; y <= p.GetUpperBound(0); y++)
            {
                for (int z = 0; z <= p.GetUpperBound(1); z++)
                {
                    // Row-major fill with 1..25 where 25 becomes 0, so before shuffling the first
                    // row reads 1, 2, 3, 4, 5 and the last reads 21, 22, 23, 24, 0.
                    p[y, z] = g;
                    if (p[y, z] == 25)
                    {
                        p[y, z] = 0;
                    }
                    g++;
                }
            }
            //Random start matrix
            System.Random rnd = new System.Random();
            {
                // Every cell is swapped once with a random partner, so p stays a permutation of
                // 0..24 however the draws fall; a partner equal to the cell itself leaves it
                // unchanged.
                for (int kk = 0; kk <= p.GetUpperBound(0); kk++)
                {
                    for (int ll = 0; ll <= p.GetUpperBound(1); ll++)
                    {
                        // Next(0, 4) excludes 4, so i and j are 0..3 and every partner cell lies
                        // in the first four rows and columns.
                        i = rnd.Next(0, 4);
                        j = rnd.Next(0, 4);
                        k = p[i, j];
                        p[i, j] = p[kk, ll];
                        p[kk, ll] = k;

                    }
                }
            }

            // m is the count for the current cell and n the running total over earlier cells.
            m = 0;
            n = 0;

            //Find N
            for (int kk = 0; kk <= p.GetUpperBound(0); kk++)
            {
                for (int ll = 0; ll <= p.GetUpperBound(1); ll++)
                {
                    // l is compared with this cell and every later cell in row-major order.
                    l = p[kk, ll];

                    // e becomes the blank's row counted from 1, e.g. 5 when 0 lies in the last row
                    // of p.
                    if (p[kk,ll] == 0)
                    {
                        e = kk + 1;
                    }

                    // The previous cell's count is added before m is cleared. The last cell's
                    // count is never added, but it is always 0 because that cell has only itself
                    // to compare with.
                    n = n + m;
                    m = 0;

                    // Scanning starts at the current cell; i begins at ll only in this row and is
                    // set back to 0 for each later row.
                    j = kk;
                    i = ll;

                    for (; j <= p.GetUpperBound(0); j++)
                    {
                        for (; i <= p.GetUpperBound(1); i++)
                        {
                            // Counts later nonzero tiles smaller than l. The cell itself never
                            // counts since l > l is false, and a cell holding 0 counts nothing.
                            // Example: 3 followed later by 1 and 2 gives m = 2.
                            if (l > p[j, i] && p[j, i] != 0)
                            {
                                m++;
                            }
                        }
                        i = 0;
                    }
                }
            }
            // N is the sum of those counts. On a board five wide the blank's row does not count, so
            // for example 4 inversions give N = 4, which is accepted.
            N = n;
        }

        // Every value 0..24 is moved. Cell (kk, ll) goes to (x[ll+1], y[kk+1]).
        for (int kk = 0; kk <= p.GetUpperBound(0); kk++)
        {
            for (int ll = 0; ll <= p.GetUpperBound(1); ll++)
            {
                // The search below finds y == l, so the tile moved is units[l]. Example: p[2, 4]
                // == 7 sends units[7] to (x5, y3, zP).
                l = p[kk, ll];

                // Exactly one y matches, and p holds each of 0..24 once, so each of units[0] to
                // units[24] is moved exactly once.
                for (int y = 0; y <= 24; y++)
                {
                    if (l == y)
                    {
                        // kk chooses the row height, from y1 for kk 0 up to y5 for kk 4, and ll
                        // inside it chooses x1 to x5.
                        if (kk == 0)
                        {
                            if (ll == 0)
                            {
                                units[y].transform.position = new Vector3(x1, y1, zP);
                            }
                            if (ll == 1)
                            {
                                units[y].transform.position = new Vector3(x2, y1, zP);
                            }
                            if (ll == 2)
                            {
                                units[y].transform.position = new Vector3(x3, y1, zP);
                            }
                            if (ll == 3)
                            {
                                units[y].transform.position = new Vector3(x4, y1, zP);
                            }
                            if (ll == 4)
                            {
                                units[y].transform.position = new Vector3(x5, y1, zP);
                            }
                        }

                        if (kk == 1)
                        {
                            if (ll == 0)
                            {
                                units[y].transform.position = new Vector3(x1, y2, zP);
                            }
                            if (ll == 1)
                            {
                                units[y].transform.position = new Vector3(x2, y2, zP);
                            }
                            if (ll == 2)
                            {
                                units[y].transform.position = new Vector3(x3, y2, zP);
                            }
                            if (ll == 3)
                            {
                                units[y].transform.position = new Vector3(x4, y2, zP);
                            }
                            if (ll == 4)
                            {
                                units[y].transform.position = new Vector3(x5, y2, zP);
                            }
                        }

                        if (kk == 2)
                        {
                            if (ll == 0)
                            {
                                units[y].transform.position = new Vector3(x1, y3, zP);
                            }
                            if (ll == 1)
                            {
                                units[y].transform.position = new Vector3(x2, y3, zP);
                            }
                            if (ll == 2)
                            {
                                units[y].transform.position = new Vector3(x3, y3, zP);
                            }
                            if (ll == 3)
                            {
                                units[y].transform.position = new Vector3(x4, y3, zP);
                            }
                            if (ll == 4)
                            {
                                units[y].transform.position = new Vector3(x5, y3, zP);
                            }
                        }

                        if (kk == 3)
                        {
                            if (ll == 0)
                            {
                                units[y].transform.position = new Vector3(x1, y4, zP);
                            }
                            if (ll == 1)
                            {
                                units[y].transform.position = new Vector3(x2, y4, zP);
                            }
                            if (ll == 2)
                            {
                                units[y].transform.position = new Vector3(x3, y4, zP);
                            }
                            if (ll == 3)
                            {
                                units[y].transform.position = new Vector3(x4, y4, zP);
                            }
                            if (ll == 4)
                            {
                                units[y].transform.position = new Vector3(x5, y4, zP);
                            }
                        }

                        if (kk == 4)
                        {
                            if (ll == 0)
                            {
                                units[y].transform.position = new Vector3(x1, y5, zP);
                            }
                            if (ll == 1)
                            {
                                units[y].transform.position = new Vector3(x2, y5, zP);
                            }
                            if (ll == 2)
                            {
                                units[y].transform.position = new Vector3(x3, y5, zP);
                            }
                            if (ll == 3)
                            {
                                units[y].transform.position = new Vector3(x4, y5, zP);
                            }
                            if (ll == 4)
                            {
                                units[y].transform.position = new Vector3(x5, y5, zP);
                            }
                        }
                    }
                }
            }
        }

        // last keeps the tile number shuffled into the fourth row and fourth column of p.
        last = p[3, 3];
    }

    /// <summary>
    /// Only reads positions. Each of the five blocks is ten nested tests acting as one AND, five on
    /// y and then five on x, and its innermost line sets that row's flag.
    /// </summary>
    void Update()
    {
        Check1 = Check2 = Check3 = Check4 = Check5 = false;

        //1
        if (Math.Round(units[1].transform.position.y, 3) == Math.Round(y1, 3))
        {
            // Math.Round widens the float to double and rounds to three decimals, so small drift
            // still matches: 1.2341 and 1.2344 both give 1.234. Values straddling a rounding step
            // fail, though: 1.2344 and 1.2346 give 1.234 and 1.235.
            if (Math.Round(units[2].transform.position.y, 3) == Math.Round(y1, 3))
            {
                if (Math.Round(units[3].transform.position.y, 3) == Math.Round(y1, 3))
                {
                    if (Math.Round(units[4].transform.position.y, 3) == Math.Round(y1, 3))
                    {
                        if (Math.Round(units[5].transform.position.y, 3) == Math.Round(y1, 3))
                        {
                            // With all five heights matched, the x tests require tile 1 at x1,
                            // tile 2 at x2, through tile 5 at x5.
                            if (Math.Round(units[1].transform.position.x, 3) == Math.Round(x1, 3))
                            {
                                if (Math.Round(units[2].transform.position.x, 3) == Math.Round(x2, 3))
                                {
                                    if (Math.Round(units[3].transform.position.x, 3) == Math.Round(x3, 3))
                                    {
                                        if (Math.Round(units[4].transform.position.x, 3) == Math.Round(x4, 3))
                                        {
                                            if (Math.Round(units[5].transform.position.x, 3) == Math.Round(x5, 3))
                                            {
                                                Check1 = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //2
        if (Math.Round(units[6].transform.position.y, 3) == Math.Round(y2, 3))
        {
            // Row 2 follows the same pattern, with tiles 6..10 on y2.
            if (Math.Round(units[7].transform.position.y, 3) == Math.Round(y2, 3))
            {
                if (Math.Round(units[8].transform.position.y, 3) == Math.Round(y2, 3))
                {
                    if (Math.Round(units[9].transform.position.y, 3) == Math.Round(y2, 3))
                    {
                        if (Math.Round(units[10].transform.position.y, 3) == Math.Round(y2, 3))
                        {
                            if (Math.Round(units[6].transform.position.x, 3) == Math.Round(x1, 3))
                            {
                                if (Math.Round(units[7].transform.position.x, 3) == Math.Round(x2, 3))
                                {
                                    if (Math.Round(units[8].transform.position.x, 3) == Math.Round(x3, 3))
                                    {
                                        if (Math.Round(units[9].transform.position.x, 3) == Math.Round(x4, 3))
                                        {
                                            if (Math.Round(units[10].transform.position.x, 3) == Math.Round(x5, 3))
                                            {
                                                Check2 = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //3
        if (Math.Round(units[11].transform.position.y, 3) == Math.Round(y3, 3))
        {
            // Row 3: tiles 11..15 on y3, in order from x1 to x5.
            if (Math.Round(units[12].transform.position.y, 3) == Math.Round(y3, 3))
            {
                if (Math.Round(units[13].transform.position.y, 3) == Math.Round(y3, 3))
                {
                    if (Math.Round(units[14].transform.position.y, 3) == Math.Round(y3, 3))
                    {
                        if (Math.Round(units[15].transform.position.y, 3) == Math.Round(y3, 3))
                        {
                            if (Math.Round(units[11].transform.position.x, 3) == Math.Round(x1, 3))
                            {
                                if (Math.Round(units[12].transform.position.x, 3) == Math.Round(x2, 3))
                                {
                                    if (Math.Round(units[13].transform.position.x, 3) == Math.Round(x3, 3))
                                    {
                                        if (Math.Round(units[14].transform.position.x, 3) == Math.Round(x4, 3))
                                        {
                                            if (Math.Round(units[15].transform.position.x, 3) == Math.Round(x5, 3))
                                            {
                                                Check3 = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //4
        if (Math.Round(units[16].transform.position.y, 3) == Math.Round(y4, 3))
        {
            // Row 4: tiles 16..20 on y4, in order from x1 to x5.
            if (Math.Round(units[17].transform.position.y, 3) == Math.Round(y4, 3))
            {
                if (Math.Round(units[18].transform.position.y, 3) == Math.Round(y4, 3))
                {
                    if (Math.Round(units[19].transform.position.y, 3) == Math.Round(y4, 3))
                    {
                        if (Math.Round(units[20].transform.position.y, 3) == Math.Round(y4, 3))
                        {
                            if (Math.Round(units[16].transform.position.x, 3) == Math.Round(x1, 3))
                            {
                                if (Math.Round(units[17].transform.position.x, 3) == Math.Round(x2, 3))
                                {
                                    if (Math.Round(units[18].transform.position.x, 3) == Math.Round(x3, 3))
                                    {
                                        if (Math.Round(units[19].transform.position.x, 3) == Math.Round(x4, 3))
                                        {
                                            if (Math.Round(units[20].transform.position.x, 3) == Math.Round(x5, 3))
                                            {
                                                Check4 = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //5
        if (Math.Round(units[21].transform.position.y, 3) == Math.Round(y5, 3))
        {
            // Row 5: tiles 21..24 on y5, followed by units[0].
            if (Math.Round(units[22].transform.position.y, 3) == Math.Round(y5, 3))
            {
                if (Math.Round(units[23].transform.position.y, 3) == Math.Round(y5, 3))
                {
                    if (Math.Round(units[24].transform.position.y, 3) == Math.Round(y5, 3))
                    {
                        // The fifth row expects units[0], the tile placed at the value-0 cell, in
                        // the fifth column.
                        if (Math.Round(units[0].transform.position.y, 3) == Math.Round(y5, 3))
                        {
                            if (Math.Round(units[21].transform.position.x, 3) == Math.Round(x1, 3))
                            {
                                if (Math.Round(units[22].transform.position.x, 3) == Math.Round(x2, 3))
                                {
                                    if (Math.Round(units[23].transform.position.x, 3) == Math.Round(x3, 3))
                                    {
                                        if (Math.Round(units[24].transform.position.x, 3) == Math.Round(x4, 3))
                                        {
                                            if (Math.Round(units[0].transform.position.x, 3) == Math.Round(x5, 3))
                                            {
                                                Check5 = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Stop_Win is set once all five rows are in order in the same frame. Nothing here resets it.
        if (Check1 && Check2 && Check3 && Check4 && Check5)
        {
            // Flags are recomputed each frame, but this line only ever writes true, so moving a
            // tile out of place afterwards leaves Stop_Win true.
            Stop_Win = true;
        }
    }
}
