/*
 * Checks Triangulator on a concave six-point L shape given in both windings and on a two-point
 * input, using a signed-area helper to test each triangle's winding and the total area.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TriangulatorTests
{
    /// <summary>
    /// Half the cross product of the two edges from a: positive for counter-clockwise and negative
    /// for clockwise with y pointing up.
    /// </summary>
    static float Area(Vector2 a, Vector2 b, Vector2 c) => ((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) / 2;

    [Fact]
    public void J23_Triangulator_clips_a_concave_polygon_into_triangles_with_one_winding_whichever_way_it_is_given()
    {
        // The L is a 2 by 2 square missing its 1 by 1 top-right corner, so its area is 3, and six
        // points give 3 × 4 = 12 indices.
        Vector2[] shape = { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 1), new Vector2(1, 1), new Vector2(1, 2), new Vector2(0, 2) };
        foreach (Vector2[] points in new[] { shape, shape.Reverse().ToArray() })
        {
            int[] indices = new Triangulator(points).Triangulate();
            Assert.Equal(3 * (points.Length - 2), indices.Length);
            float[] areas = Enumerable.Range(0, indices.Length / 3)
                .Select(t => Area(points[indices[3 * t]], points[indices[3 * t + 1]], points[indices[3 * t + 2]])).ToArray();
            Assert.All(areas, a => Assert.True(a < 0, "every triangle comes out clockwise"));
            Play.Near(3f, -areas.Sum());
        }
    }

    [Fact]
    public void Triangulator_gives_no_triangles_for_fewer_than_three_points()
    {
        Assert.Empty(new Triangulator(new[] { new Vector2(0, 0), new Vector2(1, 0) }).Triangulate());
    }
}
