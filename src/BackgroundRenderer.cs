/*
 * Fits two background planes to the screen and scrolls their textures sideways at separate speeds.
 * Start scales and lifts the sky and rocks planes from the screen size, and Update advances each
 * texture offset.
 */
using UnityEngine;

public class BackgroundRenderer : MonoBehaviour {

	private static readonly float m_bgVertScale = 0.56f;
	private static readonly float m_bgRocksVertScale = 0.4f;

	public Camera m_camera;
	public GameObject m_skyPlane;
	public GameObject m_rocksPlane;

	public float m_scrollSpeed = 0.0f;
    private float m_skySpeed = 0.02f;
    private float m_rocksSpeed = 0.04f;

	private Vector2 m_skyOffset;
	private Vector2 m_rocksOffset;

    public float SkySpeed {
        get {
            return m_skySpeed;
        }
        set {
            m_skySpeed = value;
        }
    }

    public float RocksSpeed {
        get {
            return m_rocksSpeed;
        }
        set {
            m_rocksSpeed = value;
        }
    }

	void Start () {
		// Half the screen height makes one world unit equal one screen pixel for this orthographic
		// camera.
		m_camera.orthographicSize = Screen.height / 2;

		Vector3 scale = new Vector3(Screen.width, 1.0f, Screen.height * m_bgVertScale);
		Vector3 rocksscale = new Vector3(Screen.width, 1.0f, Screen.height * m_bgRocksVertScale);

		m_skyPlane.transform.localScale = scale;
		m_rocksPlane.transform.localScale = rocksscale;

		Vector3 skypos = m_skyPlane.transform.localPosition;
		// For a 1000-pixel-high screen, the sky is scaled 560 in z and raised 0.5*1000*0.44 = 220.
		skypos.y += Screen.height * 0.5f * (1f - m_bgVertScale);
		m_skyPlane.transform.localPosition = skypos;

        skypos = m_rocksPlane.transform.localPosition;
        skypos.y += Screen.height * 0.135f;
		m_rocksPlane.transform.localPosition = skypos;

		m_skyOffset = new Vector2(0f, 0f);
		m_rocksOffset = new Vector2(0f, 0f);
	}
	
	void Update () {

		m_skyOffset.x += SkySpeed * Time.deltaTime;
		// An offset of 1 looks the same as 0 on a repeating texture, so wrapping keeps the value
		// small.
		m_skyOffset.x %= 1f;

		m_skyPlane.renderer.material.mainTextureOffset = m_skyOffset;
		
		m_rocksOffset.x += RocksSpeed * Time.deltaTime;
		m_rocksOffset.x %= 1f;

		m_rocksPlane.renderer.material.mainTextureOffset = m_rocksOffset;
	}
}
