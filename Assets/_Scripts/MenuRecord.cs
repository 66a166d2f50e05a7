using UnityEngine;

public class MenuRecord : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // GetInt returns 0 when no record has been saved yet.
        GetComponent<UnityEngine.UI.Text>().text = "Record: " + PlayerPrefs.GetInt("Player Score");
    }

    // Update is called once per frame
    void Update () {
		
	}
}
