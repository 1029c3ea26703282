using UnityEngine;

public class AnimalScreenshot : MonoBehaviour {

	public RenderTexture m_renderTexture;

	private bool m_goRender;
	
	void Start ()
	{
		// Aspect 1 makes the projection square whatever the viewport shape.
		camera.aspect = 1f;
		camera.rect = new Rect(0f, 0f, 256f, 256f);
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			m_goRender = true;
		}
	}

	void OnPostRender() {
	}
}
