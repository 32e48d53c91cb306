using UnityEngine;

// A waypoint on a dress piece's path.
public class way_point : MonoBehaviour
{
}
