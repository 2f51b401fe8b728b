/*
 * Locks the camera's starting rotation and, after other updates, places it at the target's
 * position plus the camera's own starting position.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public GameObject target;
    Quaternion startRot;
    Vector3 offset;

    void Start()
    {
        startRot = transform.rotation;
        offset = transform.position;
    }

    void Update()
    {
        transform.rotation = startRot;
    }

    void LateUpdate()
    {
        transform.position = target.transform.position + offset;
    }
}
