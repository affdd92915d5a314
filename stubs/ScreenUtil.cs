// Stand-in for the Android plugin's screen helpers: the nine placements and an object's bounds on
// the screen, in pixels, through the main camera (a renderer's world size is its transform's scale).
using UnityEngine;

public enum ScreenPosition { UpperLeft, UpperMiddle, UpperRight, Left, Middle, Right, LowerLeft, LowerMiddle, LowerRight }

public static class PreviewScreenUtil
{
    public static Rect getObjectBounds(GameObject go)
    {
        Vector3 p = go.transform.position, s = go.transform.localScale;
        Camera camera = Camera.main;
        Vector3 min = camera.WorldToScreenPoint(new Vector3(p.x - s.x / 2, p.y - s.y / 2, p.z));
        Vector3 max = camera.WorldToScreenPoint(new Vector3(p.x + s.x / 2, p.y + s.y / 2, p.z));
        return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
    }
}
