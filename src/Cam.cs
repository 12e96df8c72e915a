/*
 * Keeps the camera at a fixed offset from the player each frame.
 */
using UnityEngine;

public class Cam : MonoBehaviour
{
    public Transform PlayerTransform;
    public Vector3 offset;

    void Update()
    {
        transform.position = PlayerTransform.position + offset;
    }
}
