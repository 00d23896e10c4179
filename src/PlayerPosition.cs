/*
 * In Start, places this object once at the spawnpos child of the object tagged spawnPositions,
 * copying world position and rotation.
 */
using UnityEngine;

public class PlayerPosition : MonoBehaviour
{
    private Transform defaultSpawnPos;

    void Start()
    {
        defaultSpawnPos = GameObject.FindWithTag("spawnPositions").transform.FindChild("spawnpos");
        setPlayerPosition();
    }


    void setPlayerPosition()
    {
        transform.position = defaultSpawnPos.position;
        transform.rotation = defaultSpawnPos.rotation;
    }
}
