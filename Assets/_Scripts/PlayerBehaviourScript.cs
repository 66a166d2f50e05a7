/*
 * Flies the player while the mouse button is held and ends the run on a fall. Holding the button
 * switches off gravity and applies a velocity that builds up frame by frame toward up and left.
 * Releasing it restores gravity, and a trigger contact re-enables jumping. Dropping below y -2
 * ends the game once: the music stops, the HUD gives way to the game-over panel, the saved record
 * is updated and an ad is shown.
 */
using UnityEngine;

public class PlayerBehaviourScript : MonoBehaviour {

    public GameObject panelGameOver, textScoreMenu, textRecordMenu, textStatusMenu, admob;
    bool onCloud;

    public Sprite[] sprites = new Sprite[2];

    Vector2 velocity = new Vector2(0,0);
    Vector2 maxVelocity = new Vector2(-2, 2);

    bool canJump = true;

    void Start()
    {
        panelGameOver.SetActive(false);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprites[0];
    }

    // Update is called once per frame
    void Update () {

        if (Input.GetKey(KeyCode.Mouse0) && canJump)
        {
            // Each held frame moves velocity x down by 0.03 toward -2 and y up by 0.5 toward 2;
            // after four frames y reaches 2 and stays there.
            if (velocity.x > maxVelocity.x) { velocity.x -= 0.03f; }
            if(velocity.y < maxVelocity.y) { velocity.y += 0.5f; }

            // Above y 2.3 the jump is cut off, so on the next frame the else branch runs even
            // while the button is still held.
            if(transform.position.y > 2.3f)
            {
                canJump = false;
            }

            gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
            gameObject.GetComponent<Rigidbody2D>().velocity = velocity;
            gameObject.GetComponent<SpriteRenderer>().sprite = sprites[1];

            onCloud = false;
        }
        else
        {
            // Jumping is allowed again only after a trigger contact since the last jump.
            if(!onCloud)
            {
                canJump = false;
            }
            else
            {
                canJump = true;
            }

            velocity = new Vector2(0, 0);
            gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;

            gameObject.GetComponent<SpriteRenderer>().sprite = sprites[0];
        }

        if (transform.position.y < -2 && CameraVariables.Instance.gameOver == false)
        {
            CameraVariables.Instance.gameOver = true;
            GameObject.Find("Music").gameObject.GetComponent<AudioSource>().Stop();
            GameObject.FindWithTag("ButtonMenu").SetActive(false);
            GameObject.FindWithTag("TextScore").SetActive(false);
            panelGameOver.SetActive(true);

            // The leaderboard button appears only if CameraMenu's connection check succeeded.
            if (Variables.isConnect == false)
            {
                panelGameOver.transform.Find("Button 1").gameObject.SetActive(false);
            }
            else
            {
                panelGameOver.transform.Find("Button 1").gameObject.SetActive(true);
            }

            textScoreMenu.gameObject.GetComponent<UnityEngine.UI.Text>().text = "Score: " + CameraVariables.Instance.scores;
            textRecordMenu.gameObject.GetComponent<UnityEngine.UI.Text>().text = "Record: " + PlayerPrefs.GetInt("Player Score");
            if (PlayerPrefs.GetInt("Player Score") < CameraVariables.Instance.scores)
            {
                PlayerPrefs.SetInt("Player Score", CameraVariables.Instance.scores);
                textStatusMenu.gameObject.GetComponent<UnityEngine.UI.Text>().text = "New Record!";
            }
            else
            {
                textStatusMenu.gameObject.GetComponent<UnityEngine.UI.Text>().text = "Game Over!";
            }

            // The stored score is multiplied by 12 here, and ScoreReport divides it by 12 before
            // displaying it.
            CameraVariables.Instance.scores *= 12;
            admob.GetComponent<AdMobPlugin>().Show();
        }
	}

    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        onCloud = true;
    }
}
