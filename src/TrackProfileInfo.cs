/// <summary>
/// Payload of ITrackProfileProvider's callbacks.
/// </summary>
public class TrackProfileInfo
{
}
