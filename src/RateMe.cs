/*
 * Handles the three answers to a rating prompt, storing them in the player profile and tracking
 * each as a RateMeEvent.
 */
using UnityEngine;
using System;

public class RateMe : MonoBehaviour
{
	private static readonly string RateMeAddress = "https://play.google.com/store/apps/details?id=com.example.flappypets";

	public static void GoToRatePage()
	{
		// Rating marks the profile as rated and grants 25 coins, saved before the store page
		// opens.
		PlayerDataManager.instance.currentProfile.RateMeStatus = RateMeStatusType.Rated;
		PlayerDataManager.instance.currentProfile.Coins += 25;
		PlayerDataManager.instance.currentProfile.SaveProfile();
		AnalyticsProvider.Analytics.TrackEvent(new RateMeEvent(RateMeStatusType.Rated));
		if (!String.IsNullOrEmpty(RateMeAddress))
		{
			Application.OpenURL(RateMeAddress);
		}
	}

	public static void SetNeverShowAgain()
	{
		PlayerDataManager.instance.currentProfile.RateMeStatus = RateMeStatusType.Never;
		PlayerDataManager.instance.currentProfile.SaveProfile();
		AnalyticsProvider.Analytics.TrackEvent(new RateMeEvent(RateMeStatusType.Never));
	}

	/// <summary>
	/// Later only tracks the choice, leaving the saved status unchanged.
	/// </summary>
	public static void SetLater()
	{
		AnalyticsProvider.Analytics.TrackEvent(new RateMeEvent(RateMeStatusType.Later));
	}
}
