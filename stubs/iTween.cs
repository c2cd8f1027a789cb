// A small replacement for iTween, the tweening library, written from this game's calls: MoveTo
// along a path of transforms and MoveBy an offset, each over a time at a constant speed, frame by
// frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    List<Vector3> points;
    float length, duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    // Through each point of "path" in turn, in "time" seconds.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        List<Vector3> points = new List<Vector3> { target.transform.position };
        foreach (Transform point in (Transform[])args["path"])
            points.Add(point.position);
        Begin(target, points, args);
    }

    // By "x", "y" and "z" in "time" seconds.
    public static void MoveBy(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.position;
        Begin(target, new List<Vector3> { from, from + new Vector3(Number(args, "x"), Number(args, "y"), Number(args, "z")) }, args);
    }

    static float Number(Hashtable args, string key)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;
    }

    static void Begin(GameObject target, List<Vector3> points, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.points = points;
        tween.duration = Number(args, "time");
        for (int i = 1; i < points.Count; i++)
            tween.length += Vector3.Distance(points[i - 1], points[i]);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float left = length * Math.Min(elapsed / duration, 1);
        Vector3 at = points[0];
        for (int i = 1; i < points.Count && left > 0; i++)
        {
            at = Vector3.MoveTowards(points[i - 1], points[i], left);
            left -= Vector3.Distance(points[i - 1], points[i]);
        }
        transform.position = at;
        if (elapsed >= duration)
            enabled = false;
    }
}
