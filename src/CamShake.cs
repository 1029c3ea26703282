/*
 * Shakes a target around its starting position with a random jitter that fades linearly to zero
 * over the duration. It then raises ShakeFinished with the caller's userData.
 */
using UnityEngine;
using System.Collections;
using System;

public class CamShake : MonoBehaviour
{
    public event EventHandler<object> ShakeFinished;

    private Transform m_target;
    private object m_userData;
    private float m_duration;
    private float m_power;

    public void Shake(Transform target, float duration, float power, object userData) {
        m_target = target;
        m_duration = duration;
        m_power = power;
        m_userData = userData;
        StartCoroutine(ShakeCoroutine());
    }

    private IEnumerator ShakeCoroutine() {
        float shakeValue = 1.0f;
        Vector3 basePos = m_target.position;
        while (shakeValue != 0.0f) {
            // Falls from 1 by deltaTime/duration per frame; with duration 0.5 at 60 fps, it ends
            // after about 30 frames.
            shakeValue = Mathf.Max(0f, shakeValue - Time.deltaTime / m_duration);
            // On the last frame shakeValue is 0, so the target settles exactly at basePos.
            m_target.position = basePos + new Vector3(UnityEngine.Random.Range(-1.0f, 1.0f) * m_power * shakeValue, UnityEngine.Random.Range(-1.0f, 1.0f) * m_power * shakeValue, UnityEngine.Random.Range(-1.0f, 1.0f) * m_power * shakeValue);
            yield return null;
        }

        if (ShakeFinished != null) {
            ShakeFinished(this, m_userData);
        }
    }
}
