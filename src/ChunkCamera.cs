/*
 * Follows the tracked object with z wrapped modulo 556.5408, so rendered scenery repeats.
 */
using UnityEngine;

public class ChunkCamera : MonoBehaviour
{
    private static float MaxPositionZ = 556.5408f;

    public Transform m_trackingObject;

    private void Update() {
        Vector3 pos = m_trackingObject.transform.position;
        pos.z %= MaxPositionZ;
        transform.position = pos;
    }
}
