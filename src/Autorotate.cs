/*
 * Spins the object about its z axis at 90 degrees per second.
 */
using UnityEngine;

public class Autorotate : MonoBehaviour
{
    float rotSpeed = 90;

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, Time.deltaTime * rotSpeed));
    }
}
