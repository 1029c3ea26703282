/// <summary>
/// Parameterless analytics event sent under the Share category.
/// </summary>
public class ShareEvent : BaseAnalyticsEvent
{
	public ShareEvent()
	{
	}

    public override string Category {
        get {
            return "Share";
        }
    }
}
