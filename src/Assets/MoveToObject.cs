using UnityEngine;

public class MoveToObject : MonoBehaviour
{
    public Rigidbody2D Joint;
    public GameObject Place;
    public float speed;

    // Update is called once per frame
    void Update()
    {
        // speed is a distance per frame, so movement depends on frame rate.
        Joint.position = Vector3.MoveTowards(Joint.position, Place.transform.position, speed);
    }
}
