using UnityEngine;

public class ScoreReport : MonoBehaviour {

    public GameObject textScoreMenu;

	// Use this for initialization
	void Start () {
        // Integer division: 25 scores display as 2.
        textScoreMenu.gameObject.GetComponent<UnityEngine.UI.Text>().text = "Score: " + CameraVariables.Instance.scores / 12;
    }

    // Update is called once per frame
    void Update () {
		
	}
}
