/*
 * Game-over analytics event. PlayTime is sent with two decimals, so 61.5 becomes "61.50"; the
 * other values are plain integers.
 */
using UnityEngine;

public class GameOverEvent : BaseAnalyticsEvent
{
	public GameOverEvent(float playTime, int points, int coins, int averageFps)
	{
        AddParam("PlayTime", playTime.ToString("0.00"));
        AddParam("Points", points.ToString());
        AddParam("Coins", coins.ToString());
        AddParam("AverageFps", averageFps.ToString());
    }

    public override string Category {
        get { 
            return "GameOver";
        }
    }
}
