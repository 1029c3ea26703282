/*
 * Follows the tracked object with z wrapped modulo 417.05, so the background repeats.
 */
using UnityEngine;

public class BackgroundCamera : MonoBehaviour
{
    private static float MaxPositionZ = 417.05f;

    public Transform m_trackingObject;

    private void Update() {
        Vector3 pos = m_trackingObject.transform.position;
        pos.z %= MaxPositionZ;
        transform.position = pos;
    }
}
