/*
 * Each frame, pushes m_alpha onto the attached UIPanel, letting animations fade it.
 */
using UnityEngine;

public class AlphaAnimProxy : MonoBehaviour
{
	private UIPanel m_panel;

	public float m_alpha = 1f;

	private void Start()
	{
		m_panel = GetComponent<UIPanel>();
	}

	private void Update()
	{
		m_panel.alpha = m_alpha;
	}
}
