using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The lambda discards click's return value; only the scene load matters.
        GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => { click(); });
    }

    // Update is called once per frame
    void Update () {
		
	}

    bool click()
    {
        Application.LoadLevel("loading");
        return true;
    }
}
