/*
 * Per cloud, each frame: the cloud is destroyed and the shared count goes down once it has moved
 * past the camera's right edge. While the game runs, the cloud adds one point the first time its
 * right edge gets past the player's left edge.
 */
using UnityEngine;

public class CloudBehaviourScript : MonoBehaviour {

    GameObject player, TextScore;
    bool counted;

    // Use this for initialization
    void Start () {
        player = GameObject.Find("Player");
        TextScore = GameObject.Find("TextScore");
    }
	
	// Update is called once per frame
	void Update () {
        // The centre lies beyond the camera's right edge plus half the cloud width, so the cloud's
        // left edge is already off-screen.
        if (transform.position.x > GetComponent<Renderer>().bounds.size.x / 2 + CameraVariables.Instance.transform.position.x + CameraVariables.Instance.widthCamera / 2)
        {
            Destroy(gameObject);
            CameraVariables.Instance.count--;
        }

        if (!CameraVariables.Instance.gameOver && !counted)
        {
            if (transform.position.x + GetComponent<Renderer>().bounds.size.x / 2 > player.transform.position.x - player.GetComponent<Renderer>().bounds.size.x / 2)
            {
                 CameraVariables.Instance.scores++;
                 TextScore.GetComponent<UnityEngine.UI.Text>().text = "Score: " + CameraVariables.Instance.scores;
                // Set so each cloud scores at most once.
                counted = true;
            }
        }
    }
}
