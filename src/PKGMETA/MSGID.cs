namespace PKGMETA
{
    /// <summary>
    /// Written for the build: the client-to-server message ids the game names. Each is the
    /// CSPkgBody selector of its request (1194 selects stChapterLogReq, 1013 stSettleAcountReq),
    /// carried in CSPkgHead.wMsgID.
    /// </summary>
    public enum MSGID
    {
        MSGID_SETTLE_ACCOUNTS_REQ = 1013,
        MSGID_CHAPTER_LOG_REQ = 1194,
    }
}
