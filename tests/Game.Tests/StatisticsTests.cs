/*
 * Tests DataStatistics wired to NetworkManager against a local TCP server that the constructor
 * starts fresh for each test. The constructor points prefs at a new temp file, starts the server,
 * passes its port through the environment, and builds a GameMain object with both components. It
 * also sets the maximum story level to 4, so level 5 is the next one. Tests read
 * NetworkManager.sendPkg right after a call to see the last packet built, and use ReceivedIds to
 * check what reached the server and in what order. Dispose stops the server and clears the port
 * variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PKGMETA;
using UnityEngine;
using Xunit;

// DataStatistics joined through NetworkManager: the chapter logs go as TDR packets over TCP to the
// game-server stand-in (on a free loopback port, set through GAME_SERVER_PORT); the fight
// capacity goes to the log-server stand-in, which prints it.
public class StatisticsTests : IDisposable
{
    readonly GameServerStandIn server;
    readonly DataStatistics statistics;

    public StatisticsTests()
    {
        Host.PrefsPath = Path.GetTempFileName();
        Host.Reset();
        // Start is given port 0, and the port actually used is read back from server.Port.
        server = GameServerStandIn.Start(0);
        Environment.SetEnvironmentVariable("GAME_SERVER_HOST", null);
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
        GameObject main = new GameObject("GameMain");
        main.AddComponent<NetworkManager>();
        statistics = main.AddComponent<DataStatistics>();
        // With 4 as the maximum level, GameStart logs level 5 of TASK_DEFENCE_SELF, but not level
        // 3 or level 5 of TASK_HERO.
        DataManager.GetInstance().storyModeManager.CurrentMaxLevelID = 4;
    }

    public void Dispose()
    {
        server.Stop();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
    }

    // Sends a heartbeat as a marker and waits until the server has it: every packet sent before
    // it on the connection has then arrived. Returns the message ids received, marker left out.
    List<ushort> ReceivedIds()
    {
        CSPkg pkg = NetworkManager.Instance.sendPkg;
        pkg.stHead.wMsgID = 1003;
        pkg.stBody.stHeartBeat = new CS_PKG_HEARTBEAT();
        NetworkManager.Instance.SendPackage();
        DateTime until = DateTime.Now.AddSeconds(5);
        // Polls every 10 ms for up to 5 seconds. If the marker never arrives, the assert on the
        // last id fails instead of the test hanging.
        while (!server.Received.Any(p => p.Key == 1003) && DateTime.Now < until)
        {
            Thread.Sleep(10);
        }
        List<ushort> ids = server.Received.Select(p => p.Key).ToList();
        Assert.Equal((ushort)1003, ids.Last());
        ids.RemoveAt(ids.Count - 1);
        return ids;
    }

    void SendSettle(CHAPTER_TYPE type, uint taskId)
    {
        CSPkg pkg = NetworkManager.Instance.sendPkg;
        pkg.stHead.wMsgID = (ushort)MSGID.MSGID_SETTLE_ACCOUNTS_REQ;
        pkg.stBody.stSettleAcountReq = new CS_PKG_SETTLE_ACOUNT_REQ();
        pkg.stBody.stSettleAcountReq.dwChapterType = (uint)type;
        pkg.stBody.stSettleAcountReq.dwTaskId = taskId;
        NetworkManager.Instance.SendPackage();
    }

    [Fact]
    public void ChapterLog_GameStartOfNextLevelSendsOnePacket_OtherLevelsNothing()
    {
        statistics.GameStart(CHAPTER_TYPE.TASK_DEFENCE_SELF, 5);
        CS_PKG_CHAPTER_LOG_REQ log = NetworkManager.Instance.sendPkg.stBody.stChapterLogReq;
        Assert.Equal((int)CHAPTER_TYPE.TASK_DEFENCE_SELF, log.iType);
        Assert.Equal(0, log.bFinishflag);

        statistics.GameStart(CHAPTER_TYPE.TASK_DEFENCE_SELF, 3);
        statistics.GameStart(CHAPTER_TYPE.TASK_HERO, 5);

        Assert.Equal(new List<ushort> { 1194 }, ReceivedIds());
        // Head (6 bytes) + CS_PKG_CHAPTER_LOG_REQ (10 bytes).
        Assert.Equal(16, server.Received[0].Value);
    }

    [Fact]
    public void ChapterLog_MatchingSettleSendsFinishLogOneFrameLater_Once()
    {
        statistics.GameStart(CHAPTER_TYPE.TASK_DEFENCE_SELF, 5);
        SendSettle(CHAPTER_TYPE.TASK_DEFENCE_SELF, 5);
        // The settle is the last packet built at once. The finish log is only built on the next
        // frame.
        Assert.Equal((ushort)MSGID.MSGID_SETTLE_ACCOUNTS_REQ, NetworkManager.Instance.sendPkg.stHead.wMsgID);

        Host.Frame();
        CSPkg sent = NetworkManager.Instance.sendPkg;
        Assert.Equal((ushort)MSGID.MSGID_CHAPTER_LOG_REQ, sent.stHead.wMsgID);
        Assert.Equal(1, sent.stBody.stChapterLogReq.bFinishflag);
        Assert.Equal(5, sent.stBody.stChapterLogReq.iChapterid);

        // The record is gone: the same settle again, or one of another task, logs nothing.
        SendSettle(CHAPTER_TYPE.TASK_DEFENCE_SELF, 5);
        SendSettle(CHAPTER_TYPE.TASK_DEFENCE_SELF, 6);
        // Two frames give any log held back by either settle time to be sent before the ids are
        // checked.
        Host.RunFrames(2);

        // 1194 is the chapter log and 1013 the settle: start log, first settle, its finish log,
        // then two settles with no log.
        Assert.Equal(new List<ushort> { 1194, 1013, 1194, 1013, 1013 }, ReceivedIds());
    }

    [Fact]
    public void SendPackage_WithoutServer_DropsPacketWithWarning()
    {
        // With the server stopped before the first send, GameStart's packet cannot go out, so only
        // the warning in Host.Logs shows the attempt.
        server.Stop();
        statistics.GameStart(CHAPTER_TYPE.TASK_DEFENCE_SELF, 5);
        Assert.Contains(Host.Logs, l => l.Contains("not sent"));
    }

    [Theory]
    [InlineData(3000f, "log server: FightCapacity|77|2400")]
    [InlineData(499f, null)]
    public void FightCapacity_SendsBracketedValueToLogServer(float capacity, string expected)
    {
        // Capacity 3000 with uin 77 prints bracket 2400. Capacity 499 prints no log-server line at
        // all.
        DataManager.GetInstance().capacityControl.FightCapacity = capacity;
        PlayerCharacters.Instance.RoleullUin = 77;
        TextWriter console = Console.Out;
        StringWriter captured = new StringWriter();
        Console.SetOut(captured);
        try
        {
            statistics.UpdateFightCapacityRecord();
        }
        finally
        {
            // Restored in finally so later tests write to the real console even if the update
            // throws.
            Console.SetOut(console);
        }
        if (expected == null)
        {
            Assert.DoesNotContain("log server:", captured.ToString());
        }
        else
        {
            Assert.Contains(expected, captured.ToString());
        }
    }
}
