// Stand-in for the gesture-recognition helpers (GeotrigEx, Recognizer) of the host: the stroke geometry
// src/Unistroke.cs needs to normalise a drawn path (length, resampling, centroid, rotation, scale, translation).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Recognizer
{
	/// <summary>Side of the square a stroke is scaled into.</summary>
	public const float SquareSize = 250f;
	/// <summary>Point a stroke's centroid is moved to.</summary>
	public static readonly Vector2 Origin = new Vector2(0f, 0f);
}

public static class GeotrigEx
{
	private static float Dist(Vector2 a, Vector2 b) { float dx = b.x - a.x, dy = b.y - a.y; return (float)Math.Sqrt(dx * dx + dy * dy); }

	public static float PathLength(List<Vector2> points)
	{
		float d = 0;
		for (int i = 1; i < points.Count; i++)
			d += Dist(points[i - 1], points[i]);
		return d;
	}

	/// <summary>Points spaced <paramref name="interval"/> apart along the path, from its first point to its last.</summary>
	public static List<Vector2> ResampleInSpace(List<Vector2> points, float interval)
	{
		var result = new List<Vector2>();
		if (points.Count == 0)
			return result;
		result.Add(points[0]);
		if (interval <= 0)
			return result;
		Vector2 prev = points[0];
		float acc = 0;
		for (int i = 1; i < points.Count; i++)
		{
			Vector2 cur = points[i];
			float d = Dist(prev, cur);
			while (d > 0 && acc + d >= interval)
			{
				float t = (interval - acc) / d;
				prev = new Vector2(prev.x + t * (cur.x - prev.x), prev.y + t * (cur.y - prev.y));
				result.Add(prev);
				d = Dist(prev, cur);
				acc = 0;
			}
			acc += d;
			prev = cur;
		}
		// Rounding can leave the last sample short of the end point.
		if (acc > interval * 0.5f || result.Count == 1)
			result.Add(points[points.Count - 1]);
		return result;
	}

	public static Vector2 Centroid(List<Vector2> points)
	{
		float x = 0, y = 0;
		foreach (var p in points)
		{
			x += p.x;
			y += p.y;
		}
		int n = Math.Max(points.Count, 1);
		return new Vector2(x / n, y / n);
	}

	/// <summary>Direction from <paramref name="from"/> to <paramref name="to"/>, in degrees or else radians.</summary>
	public static float Angle(Vector2 from, Vector2 to, bool inDegrees)
	{
		double a = Math.Atan2(to.y - from.y, to.x - from.x);
		return (float)(inDegrees ? a * 180.0 / Math.PI : a);
	}

	/// <summary>Rotates the points about their centroid by <paramref name="radians"/>.</summary>
	public static List<Vector2> RotatePoints(List<Vector2> points, float radians)
	{
		Vector2 c = Centroid(points);
		float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
		var result = new List<Vector2>(points.Count);
		foreach (var p in points)
		{
			float dx = p.x - c.x, dy = p.y - c.y;
			result.Add(new Vector2(dx * cos - dy * sin + c.x, dx * sin + dy * cos + c.y));
		}
		return result;
	}

	/// <summary>Scales the bounding box to a square of side <paramref name="size"/>, each axis on its own; a nearly
	/// one-dimensional stroke (sides under 3:10) is scaled evenly by its longer side instead.</summary>
	public static List<Vector2> ScaleTo(List<Vector2> points, float size)
	{
		float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
		foreach (var p in points)
		{
			minX = Math.Min(minX, p.x); maxX = Math.Max(maxX, p.x);
			minY = Math.Min(minY, p.y); maxY = Math.Max(maxY, p.y);
		}
		float w = maxX - minX, h = maxY - minY, longer = Math.Max(w, h);
		float sx = w > 0 ? size / w : 1f, sy = h > 0 ? size / h : 1f;
		if (longer > 0 && Math.Min(w, h) / longer < 0.3f)
			sx = sy = size / longer;
		var result = new List<Vector2>(points.Count);
		foreach (var p in points)
			result.Add(new Vector2(p.x * sx, p.y * sy));
		return result;
	}

	/// <summary>Moves the points so their centroid (or else their first point) lies on <paramref name="to"/>.</summary>
	public static List<Vector2> TranslateTo(List<Vector2> points, Vector2 to, bool byCentroid)
	{
		Vector2 c = byCentroid || points.Count == 0 ? Centroid(points) : points[0];
		var result = new List<Vector2>(points.Count);
		foreach (var p in points)
			result.Add(new Vector2(p.x + to.x - c.x, p.y + to.y - c.y));
		return result;
	}
}
