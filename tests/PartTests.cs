/*
 * Exercises three scene parts through the Game and Engine helpers. Each test opens or builds a
 * scene, advances frames or drags, and then checks positions and component fields. The drift test
 * expects "Sceane" to turn back near both ends while Pos_01, Pos_02 and the Array length stay
 * fixed. The drag test places three pieces around one shared end point. The collision test fills
 * fifteen points and four slots before running frames.
 */
using UnityEngine;
using Xunit;

public class PartTests
{
    [Fact]
    public void DecorationDriftTurnsAtItsEndsAndTheOthersHold()
    {
        Game.Open(2);
        // Just inside the left end: two frames later x must have grown, so the drift has turned
        // rightward.
        Game.Put("Sceane", -6.499f, 0);
        Engine.Frame();
        Engine.Frame();
        Assert.True(Game.At("Sceane").x > -6.499f);
        // Just inside the right end the drift must turn back, leaving x below 7.5.
        Game.Put("Sceane", 7.499f, 0);
        Engine.Frame();
        Engine.Frame();
        Assert.True(Game.At("Sceane").x < 7.5f);
        Assert.Equal(-2.99f, Game.At("Pos_01").y);
        Assert.Equal(-5.37f, Game.At("Pos_02").y);
        Assert.Equal(16, Game.Get<Array>("Array").l);
    }

    [Fact]
    public void HeldButtonMovesAPieceInLineWithin3UnitsOneUnitAFrameOntoEndPoint()
    {
        string[] names = { "Near", "Off", "Far" };
        Vector3[] from = { new Vector3(0, 0, 0), new Vector3(1, 1, 0), new Vector3(5, 0, 0) };
        Game.Make(() =>
        {
            // All three pieces share this one end point at (2, 0).
            Transform end = new GameObject("End").transform;
            end.position = new Vector2(2, 0);
            for (int i = 0; i < names.Length; i++)
            {
                GameObject piece = new GameObject(names[i]);
                piece.transform.position = from[i];
                piece.AddComponent<TransformPos>().EndPoint = end;
            }
        });
        Assert.Equal(from[0], Game.At("Near"));
        Engine.Drag("Near");
        // One drag moves Near a single unit toward the end, from (0,0) to (1,0).
        Assert.Equal(new Vector3(1, 0, 0), Game.At("Near"));
        Engine.Drag("Near");
        // The third drag must not overshoot, so Near stops exactly on (2,0).
        Engine.Drag("Near");
        Assert.Equal(new Vector3(2, 0, 0), Game.At("Near"));
        // Off sits at y 1, out of line with the end. Far lies exactly 3 units away, so a distance
        // of 3 already counts as out of reach.
        Assert.Equal(from[1], Game.At("Off"));
        Assert.Equal(from[2], Game.At("Far"));
    }

    [Fact]
    public void CollisionPartKeepsTheFirstFourPointsInLineAndLessThan3UnitsAway()
    {
        // The first two points come in line and within reach only after a round of all fifteen.
        Vector2[] points =
        {
            new Vector2(9, 9), new Vector2(5, 0), new Vector2(1, 1), new Vector2(0, 2), new Vector2(2, 2),
            new Vector2(0, -1), new Vector2(-2, 0), new Vector2(0, 3)
        };
        CollisionModelAndTransPos part = null;
        Game.Make(() =>
        {
            part = new GameObject("Part").AddComponent<CollisionModelAndTransPos>();
            part.ButtonPoint = new Transform[15];
            for (int i = 0; i < 15; i++)
            {
                part.ButtonPoint[i] = new GameObject("Point").transform;
                // Indexes past the eight listed points are parked at (9,9), far from the part at
                // the origin.
                part.ButtonPoint[i].position = i < points.Length ? points[i] : new Vector2(9, 9);
            }
            part.array = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                part.array[i] = new GameObject("Slot").transform;
            }
        });
        // Runs 14 frames before the first two points are moved.
        for (int frame = 1; frame < 15; frame++)
        {
            Engine.Frame();
        }
        part.ButtonPoint[0].position = new Vector2(1, 0);
        part.ButtonPoint[1].position = new Vector2(0, -2.5f);
        Engine.Frame();
        Engine.Frame();
        // Expected hits are (0,2), (0,-1), (-2,0) and (1,0). (1,1) and (2,2) are diagonal, (0,3)
        // is exactly 3 away, and (0,-2.5) is left out because the four slots are already full.
        Assert.Equal(new[] { part.ButtonPoint[3], part.ButtonPoint[5], part.ButtonPoint[6], part.ButtonPoint[0] }, part.array);
        // Way holds each kept point's distance: 2 for (0,2), 1 for (0,-1), 2 for (-2,0) and 1 for
        // (1,0).
        Assert.Equal(new[] { 2f, 1f, 2f, 1f }, part.Way);
    }
}
