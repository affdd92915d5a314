/*
 * Places one marker per row along a horizontal track by score, using the friends all-time list of
 * one Google Play Games leaderboard. Start registers the same two events as the table view, reads
 * any leaderboard already held, and submits the saved Score when connected. The submit handler
 * then requests the top 20 friends scores, and the request handler stores the leaderboard. Update
 * redraws every row each frame while connected and a leaderboard is held, moving and showing
 * markers through LinhasRoadSheep.
 */
using UnityEngine;
using UnionAssets.FLE;

public class LeaderBoardScriptRoadSheep : MonoBehaviour
{
    public LinhasRoadSheep[] lines;
    public GameObject avatar;

    public Texture defaulttexture;

    const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

    GPLeaderBoard loadedLeaderBoard = null;


    void Start()
    {
        SA_Singleton<GooglePlayManager>.instance.addEventListener("score_submited", OnScoreSubmited);
        SA_Singleton<GooglePlayManager>.instance.addEventListener("score_request_received", OnScoreListLoaded);

        defaulttexture = avatar.GetComponent<Renderer>().material.mainTexture;

        // Picks up a leaderboard loaded earlier, so rows can appear before any new request
        // completes.
        OnScoreListLoaded();
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            SA_Singleton<GooglePlayManager>.instance.SubmitScoreById(LEADERBOARD_ID, PlayerPrefs.GetInt("Score"));
            // Read again right after submitting; updated scores arrive only with the
            // score_request_received event.
            OnScoreListLoaded();
        }
    }

    void OnDestroy()
    {
        SA_Singleton<GooglePlayManager>.instance.removeEventListener("score_submited", OnScoreSubmited);
        SA_Singleton<GooglePlayManager>.instance.removeEventListener("score_request_received", OnScoreListLoaded);
    }

    void Update()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && loadedLeaderBoard != null)
        {

            int newTextIndex;
            GPScore pscore = loadedLeaderBoard.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS);
            if (pscore == null)
            {
                newTextIndex = 1;
            }
            else
            {
                // Starts up to ten ranks above the player and never below 1. For example, rank 4
                // gives 1 and rank 15 gives 5.
                newTextIndex = Mathf.Clamp(pscore.rank - 10, 1, pscore.rank);
                while (newTextIndex < pscore.rank && loadedLeaderBoard.GetScore(newTextIndex, GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS) == null)
                {
                    newTextIndex++;
                }
            }
            // Row n takes rank n, starting at 1.
            int j = 1;

            foreach (LinhasRoadSheep line in lines)
            {
                line.Disable();
                GPScore score = loadedLeaderBoard.GetScore(j, GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS);

                if (score != null)
                {
                    line.MexeCara((int)score.score);
                    

                    GooglePlayerTemplate player = SA_Singleton<GooglePlayManager>.instance.GetPlayerById(score.playerId);

                    // A player without an icon, or not found, gets the default texture.
                    if (player != null)
                    {

                        if (player.hasIconImage)
                        {

                            line.avatar.GetComponent<Renderer>().material.mainTexture = player.icon;
                        }
                        else
                        {
                            line.avatar.GetComponent<Renderer>().material.mainTexture = defaulttexture;
                        }
                    }
                    else
                    {
                        line.avatar.GetComponent<Renderer>().material.mainTexture = defaulttexture;
                    }
                    line.avatar.GetComponent<Renderer>().enabled = true;



                }
                else
                {
                    line.Disable();
                }
                j++;
            }

        }
    }

    void OnScoreListLoaded()
    {
        loadedLeaderBoard = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(LEADERBOARD_ID);
    }

    /// <summary>
    /// Only the friends all-time list is requested, with 20 entries, matching what Update reads.
    /// </summary>
    void OnScoreSubmited(CEvent e)
    {
        SA_Singleton<GooglePlayManager>.instance.LoadTopScores(LEADERBOARD_ID, GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS, 20);
    }
}
