/*
 * Moves a GameObject or Transform to one of nine screen anchor points, optionally inset by a pixel
 * offset, while keeping its distance from the camera. Every public overload forwards to
 * DoScreenPlacement, filling in Vector2.zero for a missing offset and Camera.main for a missing
 * camera. Those overloads therefore need a camera tagged MainCamera in the scene.
 */
using UnityEngine;

public static class ScreenPlacementExtension  
{

    public static  void ScreenPlacement (this GameObject target, ScreenPosition position)
    {
        target.transform.DoScreenPlacement(position, Vector2.zero, Camera.main);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)
    {
        target.transform.DoScreenPlacement(position, Vector2.zero, renderingCamera);
    }

    public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2  pixelsFromEdge)
    {
        target.transform.DoScreenPlacement(position, pixelsFromEdge, Camera.main);
    }
    
	
	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2  pixelsFromEdge, Camera renderingCamera)
    {
        target.transform.DoScreenPlacement(position, pixelsFromEdge, renderingCamera);
    }



    public static void ScreenPlacement(this Transform target, ScreenPosition position)
    {
        target.DoScreenPlacement(position, Vector2.zero, Camera.main);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)
    {
        target.DoScreenPlacement(position, Vector2.zero, renderingCamera);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)
    {
        target.DoScreenPlacement(position, pixelsFromEdge, Camera.main);
    }

    public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
    {
        target.DoScreenPlacement(position, pixelsFromEdge, renderingCamera);
    }



    /// <summary>
    /// Builds a screen point for the chosen anchor, converts it with ScreenToWorldPoint, then sets
    /// target's position. A position not listed in the switch leaves temp at zero, which moves
    /// target to the world origin.
    /// </summary>
    static void DoScreenPlacement (this Transform target, ScreenPosition position, Vector2  pixelsFromEdge, Camera renderingCamera)
    {
        Vector3 temp = Vector3.zero;
		
        // Depth for ScreenToWorldPoint is the z distance from camera to target, so the result
        // keeps target's z for a camera facing +z. A camera at z -10 and a target at z 0 give 10.
        float amountIntoScreen = -renderingCamera.transform.position.z + target.position.z;
        switch(position)
        {
            
            
        case ScreenPosition.UpperLeft:
			
            // Offsets point inward: x is added at the left and subtracted at the right, while y is
            // subtracted at the top and added at the bottom. On an 800x480 screen, UpperRight with
            // (20, 10) gives screen point (780, 470).
            temp = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, amountIntoScreen));
                break;
            case ScreenPosition.UpperMiddle:
                // Middle anchors use integer halves, so a width of 801 gives 400. Here a positive
                // x shifts right and a positive y shifts down.
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width/2 + pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.UpperRight:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.Left:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, Screen.height/2 - pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.Middle:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width/2 + pixelsFromEdge.x, Screen.height/2 - pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.Right:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height/2 - pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.LowerLeft:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.LowerMiddle:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width/2 + pixelsFromEdge.x, pixelsFromEdge.y, amountIntoScreen)); 
                break;
            case ScreenPosition.LowerRight:
                temp = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, pixelsFromEdge.y, amountIntoScreen));
                break;
        }
        target.transform.position = temp;
    }
}
