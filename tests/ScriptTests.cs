// The scripts that need no scene: each runs on objects made directly in the engine stand-in.
using UnityEngine;
using Xunit;

public class ScriptTests
{
    static GameObject MainCamera()
    {
        // The MainCamera tag is what lets Camera.main find this camera; it sits at z = -20, in
        // front of the objects.
        GameObject eye = new GameObject("Main Camera") { tag = "MainCamera" };
        eye.AddComponent<Camera>();
        eye.transform.position = new Vector3(0, 0, -20);
        return eye;
    }

    [Fact]
    public void StatusBarShowsTextInTitleAndShadowAndIsEmptyWithoutABar()
    {
        Start.Device();
        // With no bar present, setting the text has no effect and reading it returns "".
        SA_StatusBar.text = "ignored";
        Assert.Equal("", SA_StatusBar.text);

        SA_StatusBar bar = new GameObject("bar").AddComponent<SA_StatusBar>();
        bar.title = new GameObject("title").AddComponent<TextMesh>();
        bar.shadow = new GameObject("shadow").AddComponent<TextMesh>();
        SA_StatusBar.text = "Loading";
        Assert.Equal("Loading", bar.title.text);
        Assert.Equal("Loading", bar.shadow.text);
        Assert.Equal("Loading", SA_StatusBar.text);
    }

    [Fact]
    public void TwoTexturedObjectsKeepTheirOwnTextures()
    {
        Start.Device();
        // Both renderers start on one shared material, yet each SA_Texture must still keep the
        // texture set on it.
        Material shared = new Material();
        GameObject a = new GameObject("a"), b = new GameObject("b");
        a.AddComponent<Renderer>().material = shared;
        b.AddComponent<Renderer>().material = shared;
        SA_Texture ta = a.AddComponent<SA_Texture>(), tb = b.AddComponent<SA_Texture>();
        // A frame is run before the textures are set.
        Engine.Frame();

        ta.texture = new Texture { name = "red" };
        tb.texture = new Texture { name = "blue" };
        Assert.Equal("red", ta.texture.name);
        Assert.Equal("blue", tb.texture.name);
    }

    [Fact]
    public void ScreenPlacementPutsObjectsAtCornersAndMiddleWithInwardOffsets()
    {
        Start.Device();
        MainCamera();
        GameObject thing = new GameObject("thing");
        thing.transform.position = new Vector3(1, 1, 3);
        // Offsets are in screen units and push the object inward from the chosen corner; z stays
        // at 3 in every placement.
        Vector2 offset = new Vector2(72, 36);

        thing.ScreenPlacement(ScreenPosition.UpperLeft, offset);
        Assert.Equal((-7.89f, 4.5f, 3f), Round(thing.transform.position));
        thing.transform.ScreenPlacement(ScreenPosition.LowerRight, offset);
        Assert.Equal((7.89f, -4.5f, 3f), Round(thing.transform.position));
        thing.ScreenPlacement(ScreenPosition.Middle, offset);
        Assert.Equal((1f, -0.5f, 3f), Round(thing.transform.position));
    }

    /// <summary>
    /// Rounds to two decimals so that float noise does not fail the tuple comparisons.
    /// </summary>
    static (float, float, float) Round(Vector3 v)
    {
        return ((float)System.Math.Round(v.x, 2), (float)System.Math.Round(v.y, 2), (float)System.Math.Round(v.z, 2));
    }

    [Fact]
    public void WidthScalesToAShareOfTheScreenUnlessOnlyScalingDown()
    {
        Start.Device();
        MainCamera();
        GameObject wide = new GameObject("wide"), narrow = new GameObject("narrow");
        wide.AddComponent<Renderer>();
        narrow.AddComponent<Renderer>();
        wide.transform.localScale = new Vector3(4, 2, 1);
        wide.AddComponent<XScaleModifayer>();
        narrow.AddComponent<XScaleModifayer>().scaleDownOnly = true;
        Engine.Frame();

        // The wide object is scaled to 128 screen units across. Its y scale follows by the same
        // factor, 2 × 128 / 288, about 0.889.
        Assert.Equal(128, PreviewScreenUtil.getObjectBounds(wide).width, 3);
        Assert.Equal(2 * 128 / 288f, wide.transform.localScale.y, 4);
        // With scaleDownOnly set, the narrow object's x scale stays at 1.
        Assert.Equal(1, narrow.transform.localScale.x);
    }
}
