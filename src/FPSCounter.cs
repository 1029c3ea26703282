/*
 * Shows the average frame rate on this object's UILabel, refreshed m_updatesPerSecond times a
 * second.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour {

    public int m_updatesPerSecond = 2;

    private UILabel m_fpsLabel;
    private int m_framesCount;
    private float m_time;

    void Start () 
    {
        m_fpsLabel = GetComponent<UILabel>();
    }

    void Update()
    {
        ++m_framesCount;
        m_time += Time.deltaTime;

        if (m_time >= 1f / m_updatesPerSecond)
        {
            // 12 frames in 0.5 seconds shows 24 FPS; the cast truncates.
            m_fpsLabel.text = ((int) (m_framesCount / m_time)).ToString() + " FPS";
            m_framesCount = 0;
            m_time = 0;
        }
    }
}
