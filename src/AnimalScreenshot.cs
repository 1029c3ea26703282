/*
 * Saves a 256x256 PNG on left click. Update only sets a flag, and OnPostRender, which runs after
 * the camera draws, reads m_renderTexture's pixels and writes the file.
 */
using UnityEngine;
using System.IO;

public class AnimalScreenshot : MonoBehaviour {

	public RenderTexture m_renderTexture;

	private bool m_goRender;
	
	void Start ()
	{
		// The square viewport matches the 256x256 region read back in OnPostRender.
		camera.aspect = 1f;
		camera.pixelRect = new Rect(0f, 0f, 256f, 256f);
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			m_goRender = true;
		}
	}

	/// <summary>
	/// After a click, saves the 256x256 square as a new PNG file under persistentDataPath.
	/// </summary>
	void OnPostRender() {
		if(m_goRender) {
			RenderTexture.active = m_renderTexture;
			Texture2D picture = new Texture2D(256, 256);
			picture.ReadPixels(new Rect(0f, 0f, 256f, 256f), 0, 0);
			picture.Apply();
			string path = Path.Combine(Application.persistentDataPath, "Animal_" + Utils.GenerateRandomId() + ".png");
			File.WriteAllBytes(path, picture.EncodeToPNG());
			Debug.Log("Screenshot saved: " + path);
			m_goRender = false;
		}
	}
}
