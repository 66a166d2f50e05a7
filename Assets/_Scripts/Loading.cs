using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Runs on the first frame, so this scene shows only until scene1 loads.
        Application.LoadLevel("scene1");
    }

    // Update is called once per frame
    void Update () {
		
	}
}
