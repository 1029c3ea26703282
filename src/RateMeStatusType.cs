/// <summary>
/// The rate-me choices, stored in the profile and tracked as RateMeEvent's Choice.
/// </summary>
public class RateMeStatusType
{
    public const string Rated = "Rated";
    public const string Never = "Never";
    public const string Later = "Later";
}
