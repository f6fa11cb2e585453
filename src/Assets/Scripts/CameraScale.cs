using UnityEngine;

/// <summary>
/// Also runs in the editor, so the scene view matches the game's framing.
/// </summary>
[ExecuteInEditMode]
[RequireComponent (typeof(Camera))]
public class CameraScale : MonoBehaviour {
    public float sceneWidth = 1188; // Make the width of the camera backdrop consistent for all screens
   
    Camera _camera;
 
    void Start(){
        _camera = GetComponent<Camera>();
    }
 
    void Update () {
        // Keeps the visible width at sceneWidth units on any screen, e.g. 1920x1080 gives 1188 /
        // 1920 * 1080 / 2 = 334.125.
        float unitsPerPixel = sceneWidth / Screen.width;
 
        float desiredHalfHeight = 0.5f * unitsPerPixel * Screen.height;
 
        _camera.orthographicSize = desiredHalfHeight;
    }
}
