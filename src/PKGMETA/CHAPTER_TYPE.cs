namespace PKGMETA
{
    /// <summary>
    /// Written for the build: the chapter kinds of the chapter logs (CS_PKG_CHAPTER_LOG_REQ.iType,
    /// CS_PKG_SETTLE_ACOUNT_REQ.dwChapterType). 1 is left to the endless log, which
    /// DataStatistics.EndlessStart sends as iType 1.
    /// </summary>
    public enum CHAPTER_TYPE
    {
        CHAPTER_STORY = 0,
        TASK_DEFENCE_SELF = 2,
        TASK_DEFENCE_MULTIPLAYER = 3,
        TASK_HERO = 4,
    }
}
