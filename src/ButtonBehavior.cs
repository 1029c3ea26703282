/*
 * Relays press, release and click callbacks into C# events that other scripts subscribe to.
 */
using UnityEngine;
using System;

public class ButtonBehavior : MonoBehaviour
{
    public AudioManager.Sound m_sound = AudioManager.Sound.None;

    public event System.EventHandler Clicked;
    public event System.EventHandler Pressed;
    public event System.EventHandler Released;

    private void Start() {
    }

    private void Update() {
    }

    /// <summary>
    /// A true isPressed raises Pressed and false raises Released; an event with no subscribers is
    /// skipped.
    /// </summary>
    public void OnPress(bool isPressed) {
        if (isPressed) {
            if (Pressed != null) {
                Pressed(this, EventArgs.Empty);
            }
        } else {
            if (Released != null) {
                Released(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Raises Clicked only when someone has subscribed.
    /// </summary>
    public void OnClick() {
        if (Clicked != null) {
            Clicked(this, EventArgs.Empty);
        }
    }
}
