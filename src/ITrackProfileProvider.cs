/*
 * Score-keyed track profile lookups that deliver results through callbacks, since every method
 * returns void.
 */
using System.Collections.Generic;

public interface ITrackProfileProvider
{
    void FetchProfileByScore(int score, EventHandler<TrackProfileInfo> onProfileFetched);
    void FetchBeatenPlayers(int score, EventHandler<List<TrackProfileInfo>> onProfilesFetched);
    void FetchFirstBetterPlayer(int score, EventHandler<TrackProfileInfo> onProfileFetched);
}
