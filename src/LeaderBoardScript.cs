/*
 * Fills an array of leaderboard table rows from one Google Play Games leaderboard. Buttons switch
 * the view between friends or global scores and all-time or today scores. Start submits the saved
 * Score when connected. The score_submited event then requests four top-score lists, and the
 * score_request_received event stores the leaderboard object that Update reads. Update redraws
 * every row each frame while the LeaderBoard scene is loaded and the connection is up, and
 * switches itself off in any other scene. The Show methods change the shared view fields and pick
 * one of four header sprites.
 */
using UnityEngine;
using UnionAssets.FLE;

public class LeaderBoardScript : MonoBehaviour
{
    public Linhas[] lines;
    public GameObject avatar;

    public Texture defaulttexture;
    /// <summary>
    /// Together with displayTime, this selects which of the four requested score lists Update reads
    /// and which header sprite is shown.
    /// </summary>
    GPCollectionType displayCollection = GPCollectionType.FRIENDS;
    GPBoardTimeSpan displayTime = GPBoardTimeSpan.ALL_TIME;

    const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

    /// <summary>
    /// Null until OnScoreListLoaded runs; while it is null, Update blanks every row.
    /// </summary>
    GPLeaderBoard loadedLeaderBoard = null;

    public SpriteRenderer LeaderBoard;

    /// <summary>
    /// Header sprites by view: 0 is friends all-time, 1 is friends today, 2 is global today and 3
    /// is global all-time.
    /// </summary>
    public Sprite LeaderBoard0;
    public Sprite LeaderBoard1;
    public Sprite LeaderBoard2;
    public Sprite LeaderBoard3;

    /// <summary>
    /// AuxiliarLogin is raised by Linhas.Disable for the row named Lugar1. AuxiliarConecta records
    /// whether the connection was up on the last Update in the LeaderBoard scene.
    /// </summary>
    public static bool AuxiliarLogin;
    public static bool AuxiliarConecta;

    void Start()
    {
        AuxiliarConecta = false;
        SA_Singleton<GooglePlayManager>.instance.addEventListener("score_submited", OnScoreSubmited);
        SA_Singleton<GooglePlayManager>.instance.addEventListener("score_request_received", OnScoreListLoaded);
        // Keeps the avatar's starting texture as the fallback for players without an icon or not
        // known to the manager.
        defaulttexture = avatar.GetComponent<Renderer>().material.mainTexture;
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
            // The submit only starts the chain; rows fill once the score_submited and then the
            // score_request_received events have fired.
            SA_Singleton<GooglePlayManager>.instance.SubmitScoreById(LEADERBOARD_ID, PlayerPrefs.GetInt("Score"));
        }
    }

    void OnDestroy()
    {
        SA_Singleton<GooglePlayManager>.instance.removeEventListener("score_submited", OnScoreSubmited);
        SA_Singleton<GooglePlayManager>.instance.removeEventListener("score_request_received", OnScoreListLoaded);
    }

    void Update()
    {
        // In any other scene the component disables itself, so Update stops running until
        // something enables it again.
        if (Application.loadedLevelName == "LeaderBoard") {
            if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
            {
                AuxiliarConecta = true;
                if (loadedLeaderBoard != null)
                {
                    int newTextIndex;
                    GPScore pscore = loadedLeaderBoard.GetCurrentPlayerScore(displayTime, displayCollection);
                    if (pscore == null)
                    {
                        newTextIndex = 1;
                    }
                    else
                    {
                        // Starts up to five ranks above the player and never below 1. For example,
                        // rank 3 gives -2, which is clamped to 1, and rank 12 gives 7.
                        newTextIndex = Mathf.Clamp(pscore.rank - 5, 1, pscore.rank);
                        // Walks forward to the first rank that has a loaded entry, up to the player's own.
                        while (newTextIndex < pscore.rank && loadedLeaderBoard.GetScore(newTextIndex, displayTime, displayCollection) == null)
                        {
                            newTextIndex++;
                        }
                    }
                    // Rows are filled from rank 1 upward, one rank per row, so row n shows rank n.
                    int j = 1;

                    foreach (Linhas line in lines)
                    {
                        // Cleared before each row; Disable sets it true again only for the row
                        // named Lugar1.
                        AuxiliarLogin = false;
                        // Each row is blanked and redrawn every frame, so a rank with no score
                        // leaves an empty row rather than text from an earlier frame.
                        line.Disable();
                        GPScore score = loadedLeaderBoard.GetScore(j, displayTime, displayCollection);

                        if (score != null)
                        {
                            line.rank.text = j.ToString();
                            line.score.text = score.score.ToString();

                            // Looks the player up among those the manager holds; an unknown id
                            // shows "--" with the default avatar.
                            GooglePlayerTemplate player = SA_Singleton<GooglePlayManager>.instance.GetPlayerById(score.playerId);

                            if (player != null)
                            {
                                line.playerName.text = player.name;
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
                                line.playerName.text = "--";
                                line.avatar.GetComponent<Renderer>().material.mainTexture = defaulttexture;
                            }
                            // Disable hid the avatar, so it has to be shown again for every row
                            // that has a score.
                            line.avatar.GetComponent<Renderer>().enabled = true;
                        }
                        else
                        {
                            line.Disable();
                        }
                        j++;
                    }
                }
                else
                {
                    foreach (Linhas line in lines)
                    {
                        line.Disable();
                    }
                }
            }
            else
            {
                AuxiliarConecta = false;
            }
        }
        else{
            gameObject.GetComponent<LeaderBoardScript>().enabled = false;
        }
    }

    /// <summary>
    /// Reads whatever leaderboard the manager currently holds for this id; the score lists inside
    /// it come from the LoadTopScores requests.
    /// </summary>
    void OnScoreListLoaded()
    {
        loadedLeaderBoard = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(LEADERBOARD_ID);
    }


    /// <summary>
    /// The view switches only change fields and the header sprite; the next Update redraws the rows
    /// from the matching list.
    /// </summary>
    public void ShowGlobal()
    {
        displayCollection = GPCollectionType.GLOBAL;
        if(displayTime == GPBoardTimeSpan.ALL_TIME){
            LeaderBoard.sprite = LeaderBoard3;
        }
        else{
            LeaderBoard.sprite = LeaderBoard2;
        }
        
    }

    public void ShowFriends()
    {
        displayCollection = GPCollectionType.FRIENDS;
        if (displayTime == GPBoardTimeSpan.ALL_TIME)
        {
            LeaderBoard.sprite = LeaderBoard0;
        }
        else
        {
            LeaderBoard.sprite = LeaderBoard1;
        }
        
    }

    public void ShowAllTime()
    {
        displayTime = GPBoardTimeSpan.ALL_TIME;
        if(displayCollection == GPCollectionType.FRIENDS){
            LeaderBoard.sprite = LeaderBoard0;
        }
        else{
            LeaderBoard.sprite = LeaderBoard3;
        }
        
    }

    public void ShowDay()
    {
        displayTime = GPBoardTimeSpan.TODAY;
        if (displayCollection == GPCollectionType.FRIENDS)
        {
            LeaderBoard.sprite = LeaderBoard1;
        }
        else
        {
            LeaderBoard.sprite = LeaderBoard2;
        }
    }
    /// <summary>
    /// Submits the saved HiScore and then reads the leaderboard at once, which gives the data held
    /// before this submit; fresh lists are requested by the score_submited handler.
    /// </summary>
    public void SendHiScore()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
            SA_Singleton<GooglePlayManager>.instance.SubmitScoreById(LEADERBOARD_ID, PlayerPrefs.GetInt("HiScore"));
            OnScoreListLoaded();
        }
        

    }

    /// <summary>
    /// Requests the four lists Update can read: global all-time and both today lists with 10
    /// entries each, and friends all-time with 20.
    /// </summary>
    void OnScoreSubmited(CEvent e)
    {
        SA_Singleton<GooglePlayManager>.instance.LoadTopScores(LEADERBOARD_ID, GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL, 10);
        SA_Singleton<GooglePlayManager>.instance.LoadTopScores(LEADERBOARD_ID, GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS, 20);
        SA_Singleton<GooglePlayManager>.instance.LoadTopScores(LEADERBOARD_ID, GPBoardTimeSpan.TODAY, GPCollectionType.GLOBAL, 10);
        SA_Singleton<GooglePlayManager>.instance.LoadTopScores(LEADERBOARD_ID, GPBoardTimeSpan.TODAY, GPCollectionType.FRIENDS, 10);
    }
}
