/*
 * Keeps the number of live clouds at limit plus one. Start fills the row at once, and Update
 * spawns a replacement whenever a cloud destroyed off the right edge drops the count back to
 * limit. Each replacement is placed left of the camera's right edge at a random height.
 */
using UnityEngine;

public class Clouds : MonoBehaviour
{

    public Transform cloudObject;

    float range;

    // Use this for initialization
    void Start()
    {
        // range is still 0 here, so starting from a count of 0 with limit 10, this makes 11 clouds
        // at x 0 down to -10, all at y 0.
        while (CameraVariables.Instance.count <= CameraVariables.limit)
        {
            Transform cloud = Instantiate(cloudObject);
            cloud.position = new Vector3(0 - CameraVariables.Instance.count, Random.Range(-range, range), 0);
            CameraVariables.Instance.count++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (CameraVariables.Instance.count <= CameraVariables.limit)
        {
            Transform cloud = Instantiate(cloudObject);
            cloud.position = new Vector3(transform.position.x + CameraVariables.Instance.widthCamera / 2 - cloud.gameObject.GetComponent<Renderer>().bounds.size.x * 1.5f - CameraVariables.Instance.count - Random.Range(0, range), Random.Range(-range, range), 0);
            CameraVariables.Instance.count++;
            print(CameraVariables.limit);
                // The vertical spread grows by 0.05 per respawn while it is below 0.5, so later
                // clouds vary more in height.
                if (range < 0.5)
                {
                    range += 0.05f;
                }
        }
    }
}
