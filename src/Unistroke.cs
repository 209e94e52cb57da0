/*
 * Holds a named stroke of 2D points together with a flattened, unit-length vector of them that is
 * built lazily. CreateWithOrgData normalises raw input through GeotrigEx using Recognizer's size
 * and origin, while CreateWithCfg stores the points exactly as given.
 */
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class Unistroke
{
    public string Name;
    public List<Vector2> Points;
    private List<float> vector;

    public List<float> GetVector()
    {
        // The vector is built on the first call and cached, so later changes to Points are not
        // reflected in it.
        if (vector == null)
        {
            vector = Vectorize(Points);
        }
        return vector;
    }

    public static Unistroke CreateWithCfg(string name, List<Vector2> data)
    {
        Unistroke stroke = new Unistroke();

        stroke.Name = name;

        stroke.Points = data;
        return stroke;
    }

    public static Unistroke CreateWithOrgData(string name, List<Vector2> data)
    {
        Unistroke stroke = new Unistroke();

        stroke.Name = name;
        // The spacing is the total path length divided into 63 equal intervals.
        float length = GeotrigEx.PathLength(data) / 63f;
        stroke.Points = GeotrigEx.ResampleInSpace(data, length);
        // Rotates the points so that the first point's angle from the centroid becomes zero, then
        // scales and translates them to the recognizer's square size and origin.
        float angle = GeotrigEx.Angle(GeotrigEx.Centroid(stroke.Points), stroke.Points[0], false);
        stroke.Points = GeotrigEx.RotatePoints(stroke.Points, -angle);
        stroke.Points = GeotrigEx.ScaleTo(stroke.Points, Recognizer.SquareSize);
        stroke.Points = GeotrigEx.TranslateTo(stroke.Points, Recognizer.Origin, true);

        return stroke;
    }

    public static List<float> Vectorize(List<Vector2> points)
    {
        float sum = 0;
        List<float> vector = new List<float>(points.Count * 2);
        for (int i = 0; i < points.Count; i++)
        {
            vector.Add(points[i].x);
            vector.Add(points[i].y);
            sum += points[i].x * points[i].x + points[i].y * points[i].y;
        }
        // The vector is divided by the length of all coordinates together, so the single point
        // (3,4) gives [0.6, 0.8]. If every point is at the origin, this becomes 0/0 and yields
        // NaN.
        float mag = Mathf.Sqrt(sum);
        for (int i = 0; i < vector.Count; i++)
        {
            vector[i] = vector[i] / mag;
        }
        return vector;
    }
}
