using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static helpers for debug drawing and per-component vector math. The Debug.DrawLine output shows
/// only in the editor views.
/// </summary>
public class Util {

    private static Texture2D _Pixel;
    /// <summary>
    /// White pixel that can be used with all *.GUI.DrawTexture functions
    /// </summary>
    public static Texture2D Pixel {
        get {
            // Created once and cached. Apply uploads the SetPixel change, and without it the
            // texture would not show white.
            if(_Pixel == null) {
                _Pixel = new Texture2D(1, 1);
                _Pixel.SetPixel(0, 0, Color.white);
                _Pixel.Apply();
            }
            return _Pixel;
        }
    }

    /// <summary>
    /// Draws a line from world position start to end + start offset
    /// </summary>
    /// <param name="start">Starting position in world space</param>
    /// <param name="lineVector">line vector/end point/offset</param>
    /// <param name="colour">line colour</param>
    public static void DrawLine(Vector3 start, Vector3 lineVector, Color colour) {
        // lineVector is an offset from start, not an end point.
        Debug.DrawLine(start, start + lineVector, colour);
    }

    /// <summary>
    /// Draws a world space cross in the position given
    /// </summary>
    /// <param name="center">center of the cross</param>
    /// <param name="size">size of the cross</param>
    /// <param name="col">color of the cross</param>
    public static void DrawCross(Vector3 center, float size, Color col) {
        // The cross lies in the XZ plane before rotation and has no vertical arm.
        DrawCross(center, size, col, Quaternion.identity);
    }

    /// <summary>
    /// Draws a world space cross in the position given, and given rotation
    /// </summary>
    /// <param name="center">center of the cross</param>
    /// <param name="size">size of the cross</param>
    /// <param name="col">color of the cross</param>
    /// <param name="rotation">rotation of the cross</param>
    public static void DrawCross(Vector3 center, float size, Color col, Quaternion rotation) {
        Debug.DrawLine(center + rotation * Vector3.left * size, center + rotation * Vector3.right * size, col);
        Debug.DrawLine(center + rotation * Vector3.forward * size, center + rotation * Vector3.back * size, col);
    }

    /// <summary>
    /// Draws an axis on the given transform
    /// </summary>
    /// <param name="transform">The transform to use for position and rotation</param>
    /// <param name="size">length of each drawn line from the transforms position</param>
    public static void DrawAxis(Transform transform, float size) {
        // The colours follow Unity's axis convention: green is up (y), blue is forward (z) and red
        // is right (x).
        Debug.DrawLine(transform.position, transform.position + transform.up * size, Color.green);
        Debug.DrawLine(transform.position, transform.position + transform.forward * size, Color.blue);
        Debug.DrawLine(transform.position, transform.position + transform.right * size, Color.red);
    }

    /// <summary>
    /// Draws an axis on the given transform
    /// </summary>
    /// <param name="position"></param>
    /// <param name="up"></param>
    /// <param name="right"></param>
    /// <param name="forward"></param>
    /// <param name="size"></param>
    public static void DrawAxis(Vector3 position, Vector3 up, Vector3 right, Vector3 forward, float size) {
        Debug.DrawLine(position, position + up * size, Color.green);
        Debug.DrawLine(position, position + forward * size, Color.blue);
        Debug.DrawLine(position, position + right * size, Color.red);
    }

    /// <summary>
    /// Draws debug lines for the points of a path
    /// </summary>
    /// <param name="path">Path to draw</param>
    /// <param name="col">Color of the lines</param>
    /// <param name="closePath">If true, connect the first and last points</param>
    public static void DrawPath(Vector3[] path, Color col, bool closePath) {
        //No path given.
        if(path.Length < 2) { return; }

        // n points give n - 1 segments, and closePath adds one more from the last point back to
        // the first.
        for(int i = 0; i < path.Length - 1; i++) {
            Debug.DrawLine(path[i], path[i + 1], col);
        }
        if(closePath) {
            Debug.DrawLine(path[0], path[path.Length - 1], col);
        }
    }

    /// <summary>
    /// Draws debug lines for the points of a path
    /// </summary>
    /// <param name="path">Path to draw by transforms</param>
    /// <param name="col">Color of the lines</param>
    /// <param name="closePath">If true, connect the first and last points</param>
    public static void DrawPath(Transform[] path, Color col, bool closePath) {
        //No path given.
        if(path.Length < 2) { return; }

        // Any null transform in the array throws here.
        for(int i = 0; i < path.Length - 1; i++) {
            Debug.DrawLine(path[i].position, path[i + 1].position, col);
        }
        if(closePath) {
            Debug.DrawLine(path[0].position, path[path.Length - 1].position, col);
        }
    }

    /// <summary>
    /// Draws an ellipse between two given points
    /// </summary>
    /// <param name="p1">The first point</param>
    /// <param name="p2">The second point</param>
    /// <param name="height">Height, major and minor axis of the ellipse</param>
    public static void DrawEllipse(Vector3 p1, Vector3 p2, float height, Vector3 up) {
        //Do not generate a graph where points are overlapping
        if(p1 == p2) { return; }

        //Rotation
        Quaternion rot = Quaternion.identity;

        //Detail of ellipse
        int detail = 25;
        // Fifty samples cover one full turn at 7.2 degrees each. The first 25 form graph1 (the
        // upper half) and the rest form graph2 (the lower half).
        int d2 = detail * 2;

        //Create line segments for both sides of ellipse
        Vector3[] graph1 = new Vector3[detail];
        Vector3[] graph2 = new Vector3[detail];

        Vector3 delta = Vector3.zero;
        Vector3 offset = Vector3.zero;

        // rot starts at identity, so it equals the look rotation. Local +z points from p1 toward
        // p2, which is why p1 == p2 is rejected above as a zero direction.
        rot *= Quaternion.LookRotation(p2 - p1, up);
        for(int i = 0; i < d2; i++) {
            delta = Vector3.zero;
            // z runs from -d/2 to +d/2 and y peaks at height. With distance 4 and height 1, sample
            // 0 gives z = -2 and sample 25 gives z = +2.
            delta.z = -Mathf.Cos((float)i / (float)(d2) * 2 * Mathf.PI) * (Vector3.Distance(p1, p2) * 0.5f);
            delta.y = Mathf.Sin((float)i / (float)(d2) * 2 * Mathf.PI) * height;

            if(i == 0) { offset = delta; }
            // Subtracting the first sample moves the start onto p1. In the example above, sample
            // 25 then lands at z = 4, which is p2.
            delta -= offset;
            delta = rot * delta;
            if(i < detail) {
                graph1[i] = delta + p1;
            } else {
                graph2[i - detail] = delta + p1;
            }
        }

        DrawPath(graph1, Color.cyan, false);
        DrawPath(graph2, Color.red, false);
        Debug.DrawLine(p1, p2, Color.black);

        // The crosses mark where each half starts: graph1[0] is at p1 and graph2[0] is at p2.
        DrawCross(graph1[0], 0.2f, Color.cyan);
        DrawCross(graph2[0], 0.2f, Color.red);
    }

    /// <summary>
    /// Draws a quick circle with the given number of points
    /// </summary>
    /// <param name="center">Position of center point</param>
    /// <param name="radius">size of the circle</param>
    /// <param name="col">color of the circle</param>
    public static void DrawCircle(Vector3 center, float radius, int detail, Color col) {
        DrawCircle(center, radius, detail, col, Quaternion.identity);
    }

    /// <summary>
    /// Draws a quick circle with the given number of points
    /// </summary>
    /// <param name="center">Position of center point</param>
    /// <param name="radius">size of the circle</param>
    /// <param name="col">color of the circle</param>
    /// <param name="rotation">rotation of the cricle</param>
    public static void DrawCircle(Vector3 center, float radius, int detail, Color col, Quaternion rotation) {
        Vector3[] path = new Vector3[detail];
        // With detail 8, points are 45 degrees apart on the local XZ plane. Detail 0 makes an
        // empty array, and DrawPath then draws nothing.
        float theta = (2 * Mathf.PI) / detail;
        for(int i = 0; i < detail; i++) {
            //I know it's bit awfull
            path[i] = center + (rotation * (new Vector3((Mathf.Cos(theta * i) * radius), 0, (Mathf.Sin(theta * i) * radius))));
        }

        DrawPath(path, col, true);
    }

    /// <summary>
    /// Version of Vector2.ClampX that takes Vector2 as min and max. (clamps per component)
    /// </summary>
    /// <param name="value"></param>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static Vector2 ComponentClamp(Vector2 value, Vector2 min, Vector2 max) {
        // Mathf.Clamp works per axis, so each component is bounded on its own and the vector's
        // length is not kept.
        value.x = Mathf.Clamp(value.x, min.x, max.x);
        value.y = Mathf.Clamp(value.y, min.y, max.y);

        return value;
    }

    /// <summary>
    /// Version of Vector3.ClampX that takes Vector2 as min and max. (clamps per component)
    /// </summary>
    /// <param name="value"></param>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static Vector3 ComponentClamp(Vector3 value, Vector3 min, Vector3 max) {
        value.x = Mathf.Clamp(value.x, min.x, max.x);
        value.y = Mathf.Clamp(value.y, min.y, max.y);
        value.z = Mathf.Clamp(value.z, min.z, max.z);

        return value;
    }

    /// <summary>
    /// Version of Vector3.ClampX that takes Vector2 as min and max. (clamps per component)
    /// </summary>
    /// <param name="value"></param>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static Vector4 ComponentClamp(Vector4 value, Vector4 min, Vector4 max) {
        value.x = Mathf.Clamp(value.x, min.x, max.x);
        value.y = Mathf.Clamp(value.y, min.y, max.y);
        value.z = Mathf.Clamp(value.z, min.z, max.z);
        value.w = Mathf.Clamp(value.w, min.w, max.w);
        return value;
    }

    /// <summary>
    /// Divides the components of lhs by the components of rhs
    /// </summary>
    /// <param name="lhs">left parentheses</param>
    /// <param name="rhs">right parentheses</param>
    /// <returns>component division product</returns>
    public static Vector2 ComponentDivision(Vector2 lhs, Vector2 rhs) {
        // This is float division and never throws. (1, 0) / (0, 0) gives (Infinity, NaN).
        return new Vector2(lhs.x / rhs.x, lhs.y / rhs.y);
    }

    /// <summary>
    /// Divides the components of lhs by the components of rhs
    /// </summary>
    /// <param name="lhs">left parentheses</param>
    /// <param name="rhs">right parentheses</param>
    /// <returns>component division product</returns>
    public static Vector3 ComponentDivision(Vector3 lhs, Vector3 rhs) {
        return new Vector3(lhs.x / rhs.x, lhs.y / rhs.y, lhs.z / rhs.z);
    }

    /// <summary>
    /// Divides the components of lhs by the components of rhs
    /// </summary>
    /// <param name="lhs">left parentheses</param>
    /// <param name="rhs">right parentheses</param>
    /// <returns>component division product</returns>
    public static Vector4 ComponentDivision(Vector4 lhs, Vector4 rhs) {
        return new Vector4(lhs.x / rhs.x, lhs.y / rhs.y, lhs.z / rhs.z, lhs.w / rhs.w);
    }

    /// <summary>
    /// multiplies the components of a and b
    /// </summary>
    /// <param name="a">Vector a</param>
    /// <param name="b">Vector b</param>
    /// <returns>component multiplication of a and b</returns>
    public static Vector2 ComponentMultiplication(Vector2 a, Vector2 b) {
        return new Vector2(a.x * b.x, a.y * b.y);
    }

    /// <summary>
    /// multiplies the components of a and b
    /// </summary>
    /// <param name="a">Vector a</param>
    /// <param name="b">Vector b</param>
    /// <returns>component multiplication of a and b</returns>
    public static Vector3 ComponentMultiplication(Vector3 a, Vector3 b) {
        return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }

    /// <summary>
    /// multiplies the components of a and b
    /// </summary>
    /// <param name="a">Vector a</param>
    /// <param name="b">Vector b</param>
    /// <returns>component multiplication of a and b</returns>
    public static Vector4 ComponentMultiplication(Vector4 a, Vector4 b) {
        return new Vector4(a.x * b.x, a.y * b.y, a.z * b.z, a.w * b.w);
    }

    /// <summary>
    /// Converts a Vector3 to Vector2 by truncating z
    /// </summary>
    /// <param name="vector">The vector to convert</param>
    /// <returns>{x,y}</returns>
    public static Vector2 ToVector2(Vector3 vector) {
        return new Vector2(vector.x, vector.y);
    }

    /// <summary>
    /// Converts a Vector4 to Vector2 by truncating z and w
    /// </summary>
    /// <param name="vector">The vector to convert</param>
    /// <returns>{x,y}</returns>
    public static Vector2 ToVector2(Vector4 vector) {
        return new Vector2(vector.x, vector.y);
    }

    /// <summary>
    /// Converts a Vector2 to Vector3 set z to 0
    /// </summary>
    /// <param name="vector">The vector to turn</param>
    /// <returns>{x,y,0}</returns>
    public static Vector3 ToVector3(Vector2 vector) {
        return new Vector3(vector.x, vector.y, 0);
    }

    /// <summary>
    /// Converts a Vector4 to Vector3 by truncating w
    /// </summary>
    /// <param name="vector">The vector to convert</param>
    /// <returns>{x,y}</returns>
    public static Vector3 ToVector3(Vector4 vector) {
        return new Vector3(vector.x, vector.y, vector.z);
    }

    /// <summary>
    /// IsNaN is needed because NaN never compares equal, not even to itself.
    /// </summary>
    public static bool IsVectorNaN(Vector4 vector) {
        return float.IsNaN(vector.x) || float.IsNaN(vector.y) || float.IsNaN(vector.z) || float.IsNaN(vector.w);
    }

    public static bool IsVectorNaN(Vector3 vector) {
        return float.IsNaN(vector.x) || float.IsNaN(vector.y) || float.IsNaN(vector.z);
    }

    public static bool IsVectorNaN(Vector2 vector) {
        return float.IsNaN(vector.x) || float.IsNaN(vector.y);
    }

    /// <summary>
    /// True for either sign of infinity. NaN does not count.
    /// </summary>
    public static bool IsVectorInfinity(Vector4 vector) {
        return float.IsInfinity(vector.x) || float.IsInfinity(vector.y) || float.IsInfinity(vector.z) || float.IsInfinity(vector.w);
    }

    public static bool IsVectorInfinity(Vector3 vector) {
        return float.IsInfinity(vector.x) || float.IsInfinity(vector.y) || float.IsInfinity(vector.z);
    }

    public static bool IsVectorInfinity(Vector2 vector) {
        return float.IsInfinity(vector.x) || float.IsInfinity(vector.y);
    }

    public static bool IsVectorZero(Vector4 vector) {
        return vector.x == 0 && vector.y == 0 && vector.z == 0 && vector.w == 0;
    }

    public static bool IsVectorZero(Vector3 vector) {
        // This overload tolerates magnitudes up to float.Epsilon, the smallest positive float. The
        // other overloads need an exact 0. Negative zero passes in all of them.
        return Mathf.Abs(vector.x) <= float.Epsilon && Mathf.Abs(vector.y) <= float.Epsilon && Mathf.Abs(vector.z) <= float.Epsilon;
    }

    public static bool IsVectorZero(Vector2 vector) {
        return vector.x == 0 && vector.y == 0;
    }

    public static void LogArray<T>(T[] data) {
        string debug = "ArrayData: (";
        for(int i = 0; i < data.Length; i++) {
            // A null element throws here. {1, 2, 3} logs "ArrayData: (1, 2, 3)" and an empty array
            // logs "ArrayData: ()".
            debug += data[i].ToString();
            if(i < data.Length - 1) {
                debug += ", ";
            }
        }
        debug += ")";

        Debug.Log(debug);
    }

    public static void LogDictionary<T1, T2>(Dictionary<T1, T2> data) {
        // One log per entry in "[key, value]" form. An empty dictionary logs nothing.
        foreach(KeyValuePair<T1, T2> entry in data) {
            Debug.Log(entry.ToString());
        }
    }
}
