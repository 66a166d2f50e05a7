/*
 * Scene-wide state reached through Instance: the camera's visible world size, the live cloud count
 * checked against limit, the score and the game-over flag.
 */
using UnityEngine;

public class CameraVariables : MonoBehaviour
{
    public static CameraVariables Instance { get; set; }

    public void Awake()
    {
        Instance = this;
    }

    public const int limit = 10;
    public float heightCamera, widthCamera;
    public int count;
    public int scores;

    public bool gameOver;

    public float timeStart;

    private void Start()
    {
        timeStart = Time.time;
        // Orthographic size is half the view height, so the height is twice that and the width is
        // the height times the aspect ratio.
        heightCamera = 2 * GetComponent<Camera>().orthographicSize;
        widthCamera = heightCamera * GetComponent<Camera>().aspect;
    }

    private void Update()
    {
        
    }
}
