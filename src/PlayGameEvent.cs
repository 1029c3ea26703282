/*
 * Analytics event for starting a game, recording the chosen animal type.
 */
using UnityEngine;

public class PlayGameEvent : BaseAnalyticsEvent
{
	public PlayGameEvent(string animalType)
	{
        AddParam("AnimalType", animalType);
	}

    public override string Category {
        get { 
            return "PlayGame";
        }
    }
}
