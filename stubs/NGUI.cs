// Small working replacement for the NGUI widgets that the game's scripts set: components that keep
// what is set. Nothing is drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour {
    public float alpha = 1f;
}

public class UILabel : MonoBehaviour {
    public string text;
}

public class UITexture : MonoBehaviour {
    public Color color = Color.white;
    public float alpha = 1f;
}
