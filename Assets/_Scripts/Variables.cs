using UnityEngine;

public class Variables : MonoBehaviour {
    /// <summary>
    /// Holds true until CameraMenu.Start resets it before its request.
    /// </summary>
    public static bool isConnect = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
