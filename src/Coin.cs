/*
 * All coins face the shared static m_angle, so they spin in sync.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

	public static float m_angle;

	void Update ()
	{
		transform.rotation = Quaternion.AngleAxis(m_angle, Vector3.up);
	}

	public void NotifyCollected()
	{
	}
}
