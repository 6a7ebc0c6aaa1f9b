/*
 * Quest enums: milestone progress, results of accepting a quest or claiming a milestone, and quest
 * lifecycle states; both state enums start at 1.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum MilestoneState
    {
        NotStarted = 1,
        NotCompleted = 2,
        CompletedNotClaimed = 3,
        Claimed = 4,
    }

    /// <summary>
    /// Both status enums use 0 for Success and share codes 1 to 4; only 5 and 6 differ.
    /// </summary>
    public enum QuestAcceptStatus
    {
        Success = 0,
        BadInput = 1,
        InternalError = 2,
        NotAuthorized = 3,
        Timeout = 4,
        QuestNoLongerAvailable = 5,
        QuestNotStarted = 6,
    }

    public enum QuestClaimMilestoneStatus
    {
        Success = 0,
        BadInput = 1,
        InternalError = 2,
        NotAuthorized = 3,
        Timeout = 4,
        MilestoneAlreadyClaimed = 5,
        MilestoneClaimFailed = 6,
    }

    public enum QuestState
    {
        Upcoming = 1,
        Open = 2,
        Accepted = 3,
        Completed = 4,
        Expired = 5,
        Failed = 6,
    }
}
