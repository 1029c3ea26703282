/// <summary>
/// Holds the Sound enum, whose only value is None.
/// </summary>
public class AudioManager
{
    public enum Sound
    {
        None,
    }
}
