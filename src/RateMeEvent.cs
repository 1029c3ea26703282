/// <summary>
/// Analytics event recording which answer the player gave to the rating prompt.
/// </summary>
public class RateMeEvent : BaseAnalyticsEvent
{
    public RateMeEvent(string choice)
    {
        AddParam("Choice", choice);
    }

    public override string Category {
        get {
            return "RateMe";
        }
    }
}
