/*
 * Base for analytics events: a Category name plus an ordered list of string parameters that
 * subclasses fill through AddParam.
 */
using System.Collections;
using System.Collections.Generic;

public abstract class BaseAnalyticsEvent
{
	public BaseAnalyticsEvent()
	{
        Parameters = new List<KeyValuePair<string, string>>();
	}

    public IList<KeyValuePair<string, string>> Parameters { get; set; }

    public void AddParam(string name, string value) {
        Parameters.Add(new KeyValuePair<string, string>(name, value));
    }

    public abstract string Category { get; }
}
