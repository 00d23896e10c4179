using UnityEngine;

/// <summary>
/// Moves the train along its waypoints, round and round, while enabled.
/// </summary>
public class TrainController : MonoBehaviour
{
    public Transform[] waypoints;
    public float speed = 10f;
    // The waypoint the train heads for.
    public int index;
    public Vector3 startPosition;

    void Start()
    {
        startPosition = transform.position;
    }

    void Update()
    {
        Vector3 target = waypoints[index].position;
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        if ((target - transform.position).magnitude == 0f)
        {
            index = (index + 1) % waypoints.Length;
        }
    }
}
