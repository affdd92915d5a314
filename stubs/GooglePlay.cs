// Stand-in for the Android plugin's games service (sign-in, achievements, leaderboards): one local
// player signs in on this device, and boards rank the scores submitted here. Nothing leaves the machine.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public enum GPCollectionType { GLOBAL, FRIENDS }

public enum GPBoardTimeSpan { ALL_TIME, TODAY }

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    public static GPConnectionState state;
    /// <summary>Stand-in only: with no network, connect() fails and the player stays signed out.</summary>
    public static bool Offline;

    /// <summary>Signs in the local player, then dispatches "connection_result_received" with the state.</summary>
    public void connect()
    {
        if (!Offline)
        {
            SA_Singleton<GooglePlayManager>.instance.SignIn();
            state = GPConnectionState.STATE_CONNECTED;
        }
        dispatch("connection_result_received", state);
    }
}

public class GooglePlayerTemplate
{
    public string playerId;
    public string name;
    public Texture icon;
    public bool hasIconImage { get { return icon != null; } }
}

public class GPScore
{
    public int rank;
    public long score;
    public string playerId;
}

/// <summary>
/// The scores last loaded for each time span and collection, ranked from 1, and the signed-in
/// player's own score, whose rank may lie past the loaded entries.
/// </summary>
public class GPLeaderBoard
{
    internal readonly Dictionary<(GPBoardTimeSpan, GPCollectionType), List<GPScore>> loaded = new Dictionary<(GPBoardTimeSpan, GPCollectionType), List<GPScore>>();
    internal readonly Dictionary<(GPBoardTimeSpan, GPCollectionType), GPScore> own = new Dictionary<(GPBoardTimeSpan, GPCollectionType), GPScore>();

    List<GPScore> Scores(GPBoardTimeSpan span, GPCollectionType collection)
    {
        return loaded.TryGetValue((span, collection), out List<GPScore> scores) ? scores : new List<GPScore>();
    }

    public GPScore GetScore(int rank, GPBoardTimeSpan span, GPCollectionType collection)
    {
        return Scores(span, collection).FirstOrDefault(s => s.rank == rank);
    }

    public GPScore GetCurrentPlayerScore(GPBoardTimeSpan span, GPCollectionType collection)
    {
        return own.TryGetValue((span, collection), out GPScore score) ? score : null;
    }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    public GooglePlayerTemplate player;
    readonly Dictionary<string, GooglePlayerTemplate> players = new Dictionary<string, GooglePlayerTemplate>();
    readonly HashSet<string> unlocked = new HashSet<string>();
    readonly List<(string board, string playerId, long score, DateTime day)> submitted = new List<(string, string, long, DateTime)>();
    readonly Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard>();

    /// <summary>The device's one local player, known by id from now on.</summary>
    internal void SignIn()
    {
        player = new GooglePlayerTemplate { playerId = "local", name = Environment.UserName };
        players[player.playerId] = player;
    }

    public void UnlockAchievement(string achievementId)
    {
        Engine.Print((unlocked.Add(achievementId) ? "achievement unlocked online: " : "achievement already unlocked online: ") + achievementId);
    }

    /// <summary>Keeps the signed-in player's score on the board, then dispatches "score_submited".</summary>
    public void SubmitScoreById(string leaderboardId, long score)
    {
        if (player != null) submitted.Add((leaderboardId, player.playerId, score, DateTime.Today));
        dispatch("score_submited", player != null);
    }

    /// <summary>
    /// Ranks each player's best score on the board (today's only for TODAY), best first from rank 1,
    /// keeps at most maxResults and the signed-in player's own, then dispatches "score_request_received".
    /// All players known here are friends.
    /// </summary>
    public void LoadTopScores(string leaderboardId, GPBoardTimeSpan span, GPCollectionType collection, int maxResults)
    {
        List<GPScore> ranked = submitted.Where(s => s.board == leaderboardId && (span == GPBoardTimeSpan.ALL_TIME || s.day == DateTime.Today))
            .GroupBy(s => s.playerId).Select(g => new GPScore { playerId = g.Key, score = g.Max(s => s.score) })
            .OrderByDescending(s => s.score).ToList();
        for (int i = 0; i < ranked.Count; i++) ranked[i].rank = i + 1;
        if (!boards.ContainsKey(leaderboardId)) boards[leaderboardId] = new GPLeaderBoard();
        boards[leaderboardId].loaded[(span, collection)] = ranked.Take(maxResults).ToList();
        boards[leaderboardId].own[(span, collection)] = ranked.FirstOrDefault(s => s.playerId == player?.playerId);
        dispatch("score_request_received");
    }

    public GPLeaderBoard GetLeaderBoard(string leaderboardId)
    {
        return boards.TryGetValue(leaderboardId, out GPLeaderBoard board) ? board : null;
    }

    public GooglePlayerTemplate GetPlayerById(string playerId)
    {
        return players.TryGetValue(playerId, out GooglePlayerTemplate p) ? p : null;
    }
}
