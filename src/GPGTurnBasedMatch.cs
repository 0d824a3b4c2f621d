/*
 * Four enums that describe turn-based matches, their participants, results and the local user's
 * state; each member has an explicit number, so any integer cast to or from them depends on these
 * values.
 */
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.OurUtils;

#pragma warning disable 1591

public enum GPGTurnBasedParticipantStatus
{
    /// <summary>
    /// Unknown is the only negative value, kept apart from the statuses that count up from zero.
    /// </summary>
    Unknown = -1,
    NotInvited = 0,
    Invited = 1,
    Joined = 2,
    Declined = 3,
    Left = 4,
    Finished = 5,
    Unresponsive = 6
}

public enum GPGTurnBasedParticipantResultStatus
{
    Win = 0,
    Loss = 1,
    Tie = 2,
    None = 3,
    Disconnect = 4,
    Disagreed = 5
}

public enum GPGTurnBasedUserMatchStatus
{
    Invited = 0,
    AwaitingTurn = 1,
    YourTurn = 2,
    MatchCompleted = 3
}

public enum GPGTurnBasedMatchStatus
{
    AutoMatching = 0,
    Active = 1,
    Complete = 2,
    Canceled = 3,
    Expired = 4,
    Deleted = 5
}
