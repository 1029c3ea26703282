/*
 * Flashes a colored texture by fading its alpha from 0 up to 1, then back to 0. It then raises
 * BlinkFinished with the caller's userData.
 */
using UnityEngine;
using System.Collections;
using System;

public class Curtains : MonoBehaviour
{
	public UITexture m_texture;

	public event EventHandler<object> BlinkFinished;

    private object m_userData;
    private Color m_color;
    private float m_fadeInDuration;
    private float m_fadeOutDuration;

    public void Blink(Color color, float fadeInDuration, float fadeOutDuration, object userData) {
        m_color = color;
        m_fadeInDuration = fadeInDuration;
        m_fadeOutDuration = fadeOutDuration;
        m_userData = userData;
        StartCoroutine(BlinkCoroutine());
    }

    private IEnumerator BlinkCoroutine() {
        m_texture.color = m_color;
        m_texture.alpha = 0.0f;
        while (m_texture.alpha != 1.0f) {
            // Each frame adds deltaTime/fadeInDuration and clamps at 1, so the exact test ends the
            // loop; a 0.25 s fade at 60 fps takes about 15 frames.
            m_texture.alpha = Mathf.Min(1f, m_texture.alpha + Time.deltaTime / m_fadeInDuration);
            yield return null;
        }

        while (m_texture.alpha != 0.0f) {
            m_texture.alpha = Mathf.Max(0f, m_texture.alpha - Time.deltaTime / m_fadeOutDuration);
            yield return null;
        }

        if (BlinkFinished != null) {
            BlinkFinished(this, m_userData);
        }
    }
}
