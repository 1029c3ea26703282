/*
 * Recycles a fixed set of 60-unit-wide chunks ahead of a moving object. Each time the object
 * passes another 60 units, a random chunk other than the last-placed one moves just past it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChunkController : MonoBehaviour
{
    private static float ChunkWidth = 60f;

    public Transform m_trackingObject;
    public GameObject[] m_chunks;

    private float m_nextTrackingPosTrigger;
    private int m_currentChunkIndex;

    private void Start() {
        Restart();
    }

    public void Restart() {
        m_nextTrackingPosTrigger = 0f;
        m_currentChunkIndex = 0;

        float position = 0f;
        foreach (GameObject obj in m_chunks) {
            // Lays chunks end to end at z = 0, 60, 120, ... in array order, keeping x and y.
            obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y, position);
            position += ChunkWidth;
        }
    }

    private void Update() {
        if (m_trackingObject.transform.position.z >= m_nextTrackingPosTrigger) {
            m_nextTrackingPosTrigger += ChunkWidth;
            int chunkIndex = GetNextChunkIndex();

            // Update the position of selected chunk.
            Vector3 pos = m_chunks[chunkIndex].transform.position;
            pos.z = m_chunks[m_currentChunkIndex].transform.position.z + ChunkWidth;
            m_chunks[chunkIndex].transform.position = pos;

            m_currentChunkIndex = chunkIndex;
        }
    }

    private int GetNextChunkIndex() {
		List<int> allChunks = new List<int>();
        for (int i = 0; i < m_chunks.Length; i++) {
            if (i != m_currentChunkIndex) {
                allChunks.Add(i);
            }
        }
        // The integer Random.Range excludes its max, so any index except the current one can be
        // picked. This needs at least two chunks; with one, the list is empty.
        return allChunks[Random.Range(0, allChunks.Count)];
    }
}
