/*
 * These tests run the generated protocol classes through their TDR-style entry points and check
 * the results. Client request bodies are packed in network byte order, with the message id picking
 * which union member is written, and are then unpacked again. The tests also cover the error codes
 * for short buffers, bad string prefixes, counts that overrun arrays and unset members. Other
 * tests cover server bodies read through a TdrReadBuf, cut-version packing, resource rows loaded
 * in host order, visualize output, and a full CSPkg head plus body. The constructor runs before
 * each test and gives the prefs store a fresh temp file.
 */
using System;
using System.Text;
using PKGMETA;
using AldeVex;
using tsf4g_tdr_csharp;
using Xunit;

// The protocol library (src/PKGMETA, src/AldeVex) over the TDR replacement: each test goes
// through the generated classes as the game would.
public class ProtocolTests
{
    /// <summary>
    /// Every call that is expected to succeed is compared against this code.
    /// </summary>
    const TdrError.ErrorType OK = TdrError.ErrorType.TDR_NO_ERROR;

    public ProtocolTests()
    {
        // xUnit builds a new instance of the class for each test, so each test gets its own prefs
        // file and a reset host.
        UnityEngine.Host.PrefsPath = System.IO.Path.GetTempFileName();
        UnityEngine.Host.Reset();
    }

    /// <summary>
    /// The delegate packs into the scratch buffer and returns the error code and the number of
    /// bytes written. The helper asserts success and returns only those bytes, so tests can compare
    /// exact wire contents and lengths.
    /// </summary>
    static byte[] Pack(Func<byte[], int, (TdrError.ErrorType, int)> pack, int size = 4096)
    {
        byte[] buf = new byte[size];
        var (ret, used) = pack(buf, size);
        Assert.Equal(OK, ret);
        byte[] wire = new byte[used];
        Array.Copy(buf, wire, used);
        return wire;
    }

    /// <summary>
    /// The selector picks which member of the body is written, and the cut version passed is 0.
    /// </summary>
    static byte[] PackBody(CSPkgBody body, long selector)
    {
        return Pack((buf, size) => { int used = 0; var r = body.pack(selector, ref buf, size, ref used, 0); return (r, used); });
    }

    /// <summary>
    /// Only stChapterLogReq is set, so every other member stays null. Chapter id 258 is 0x0102,
    /// which makes its bytes easy to spot on the wire.
    /// </summary>
    static CSPkgBody ChapterLogBody()
    {
        CSPkgBody body = new CSPkgBody();
        body.stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
        body.stChapterLogReq.iType = (int)CHAPTER_TYPE.TASK_DEFENCE_SELF;
        body.stChapterLogReq.iChapterid = 258;
        body.stChapterLogReq.bFirsitflag = 1;
        body.stChapterLogReq.bFinishflag = 0;
        return body;
    }

    /// <summary>
    /// The ASCII text is copied to the start of the fixed szNick array, and the NUL after it comes
    /// from the array's zero fill.
    /// </summary>
    static CSPkgBody NickBody(string nick)
    {
        CSPkgBody body = new CSPkgBody();
        body.stSetNickReq = new CS_PKG_SET_NICK_REQ();
        Encoding.ASCII.GetBytes(nick).CopyTo(body.stSetNickReq.szNick, 0);
        return body;
    }

    [Fact]
    public void ClientRequest_ChapterLog_RoundTripsInNetworkOrder()
    {
        byte[] wire = PackBody(ChapterLogBody(), (long)MSGID.MSGID_CHAPTER_LOG_REQ);
        // The bytes are iType 2 as 0,0,0,2, then iChapterid 258 as 0,0,1,2, then the two one-byte
        // flags 1 and 0, for 10 bytes in all.
        Assert.Equal(new byte[] { 0, 0, 0, 2, 0, 0, 1, 2, 1, 0 }, wire);

        CSPkgBody back = new CSPkgBody();
        int used = 0;
        Assert.Equal(OK, back.unpack((long)MSGID.MSGID_CHAPTER_LOG_REQ, ref wire, wire.Length, ref used, 0));
        // The unpack consumed exactly the bytes the pack produced.
        Assert.Equal(wire.Length, used);
        Assert.Equal(2, back.stChapterLogReq.iType);
        Assert.Equal(258, back.stChapterLogReq.iChapterid);
        Assert.Equal(1, back.stChapterLogReq.bFirsitflag);
        // Unpacking creates only the member the selector names.
        Assert.Null(back.stSettleAcountReq);
    }

    [Fact]
    public void ClientRequest_SettleWithItemArray_RoundTrips()
    {
        CSPkgBody body = new CSPkgBody();
        body.stSettleAcountReq = new CS_PKG_SETTLE_ACOUNT_REQ();
        body.stSettleAcountReq.dwChapterType = (uint)CHAPTER_TYPE.TASK_HERO;
        body.stSettleAcountReq.dwTaskId = 7;
        // The counts control how much of each array goes on the wire. With wItemCount 2, slot 1
        // and its chPad are included, and dwCondCount 1 carries ChCondValue[0].
        body.stSettleAcountReq.wItemCount = 2;
        body.stSettleAcountReq.astItems[1].chPad = 5;
        body.stSettleAcountReq.dwCondCount = 1;
        body.stSettleAcountReq.ChCondValue[0] = -3;
        body.stSettleAcountReq.dwTimeStamp = 0x01020304;
        byte[] wire = PackBody(body, (long)MSGID.MSGID_SETTLE_ACCOUNTS_REQ);
        // dwTimeStamp is the last field, so the wire ends with its big-endian bytes.
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, wire[^4..]);

        CSPkgBody back = new CSPkgBody();
        int used = 0;
        Assert.Equal(OK, back.unpack((long)MSGID.MSGID_SETTLE_ACCOUNTS_REQ, ref wire, wire.Length, ref used, 0));
        CS_PKG_SETTLE_ACOUNT_REQ req = back.stSettleAcountReq;
        Assert.Equal((uint)CHAPTER_TYPE.TASK_HERO, req.dwChapterType);
        Assert.Equal(7u, req.dwTaskId);
        Assert.Equal(2, req.wItemCount);
        Assert.Equal(5, req.astItems[1].chPad);
        Assert.Equal(-3, req.ChCondValue[0]);
        Assert.Equal(0x01020304u, req.dwTimeStamp);
    }

    [Fact]
    public void ClientRequest_String_IsLengthPrefixedAndRoundTrips()
    {
        byte[] wire = PackBody(NickBody("knight"), 1255);
        // The 4-byte length (text + NUL) is back-filled before the bytes.
        Assert.Equal(new byte[] { 0, 0, 0, 7, (byte)'k', (byte)'n', (byte)'i', (byte)'g', (byte)'h', (byte)'t', 0 }, wire);

        CSPkgBody back = new CSPkgBody();
        int used = 0;
        Assert.Equal(OK, back.unpack(1255, ref wire, wire.Length, ref used, 0));
        // cstrlen counts the bytes before the first NUL, which trims the zero-filled tail of the
        // array.
        Assert.Equal("knight", Encoding.ASCII.GetString(back.stSetNickReq.szNick, 0, TdrTypeUtil.cstrlen(back.stSetNickReq.szNick)));
    }

    [Fact]
    public void ClientRequest_ErrorPaths()
    {
        int used = 0;
        // Too short a buffer.
        byte[] wire = PackBody(ChapterLogBody(), 1194);
        // The chapter log body needs 10 bytes, and only 5 are supplied here.
        byte[] cut = wire[..5];
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, new CSPkgBody().unpack(1194, ref cut, cut.Length, ref used, 0));

        // A length prefix of 4 over "a\0b\0": the NUL comes before the prefix's end.
        byte[] nick = { 0, 0, 0, 4, (byte)'a', 0, (byte)'b', 0 };
        Assert.Equal(TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT, new CSPkgBody().unpack(1255, ref nick, nick.Length, ref used, 0));

        // An item count past the array's 20 slots.
        CSPkgBody settle = new CSPkgBody();
        settle.stSettleAcountReq = new CS_PKG_SETTLE_ACOUNT_REQ();
        settle.stSettleAcountReq.wItemCount = 21;
        byte[] buf = new byte[4096];
        Assert.Equal(TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT, settle.pack(1013, ref buf, buf.Length, ref used, 0));

        // The selected member was never filled in.
        Assert.Equal(TdrError.ErrorType.TDR_ERR_ARG_IS_NULL, new CSPkgBody().pack(1194, ref buf, buf.Length, ref used, 0));
    }

    [Fact]
    public void ServerResponse_UnpacksWhatWasPacked_UnknownIdTouchesNothing()
    {
        SCPkgBody body = new SCPkgBody();
        body.stHeartBeat = new SC_PKG_HEARTBEAT();
        body.stHeartBeat.iErrNo = -2;
        body.stHeartBeat.ullTime = 1234567890123UL;
        byte[] wire = Pack((buf, size) => { int used = 0; var r = body.pack((long)PKG.PKG_ID.PKG_HEARTBEAT, ref buf, size, ref used, 0); return (r, used); });
        // The 12 bytes are the 4-byte iErrNo plus the 8-byte ullTime.
        Assert.Equal(12, wire.Length);

        SCPkgBody back = new SCPkgBody();
        // This overload keeps its read position in the TdrReadBuf, and getUsedSize reports how far
        // it got.
        TdrReadBuf src = new TdrReadBuf(ref wire, wire.Length);
        Assert.Equal(OK, back.unpack((long)PKG.PKG_ID.PKG_HEARTBEAT, ref src, 0));
        Assert.Equal(-2, back.stHeartBeat.iErrNo);
        Assert.Equal(1234567890123UL, back.stHeartBeat.ullTime);

        SCPkgBody other = new SCPkgBody();
        TdrReadBuf src2 = new TdrReadBuf(ref wire, wire.Length);
        // An unknown id still returns OK, but it reads no bytes and creates no member.
        Assert.Equal(OK, other.unpack(999, ref src2, 0));
        Assert.Equal(0, src2.getUsedSize());
        Assert.Null(other.stHeartBeat);
    }

    [Fact]
    public void Versions_OlderCutVerLeavesNewerFieldsOut()
    {
        DT_ROLE_INFO info = new DT_ROLE_INFO();
        Assert.Equal(OK, info.construct());
        info.dwGold = 500;
        info.stHP.dwHPValue = 30;
        info.stHP.bRecvNum = 3;
        info.stHP.ullRecvTime = 99;
        // Both packs use a bigger scratch buffer than the 4096 default. The only difference
        // between them is the cut version, 2 versus 1.
        byte[] v2 = Pack((buf, size) => { int used = 0; var r = info.pack(ref buf, size, ref used, 2); return (r, used); }, 65536);
        byte[] v1 = Pack((buf, size) => { int used = 0; var r = info.pack(ref buf, size, ref used, 1); return (r, used); }, 65536);
        // HPInfo's bRecvNum (1 byte) and ullRecvTime (8 bytes) came in version 2.
        Assert.Equal(v2.Length - 9, v1.Length);

        DT_ROLE_INFO back = new DT_ROLE_INFO();
        // bRecvNum is preset to 7 before unpacking version-1 bytes. The asserts below then show
        // that the newer field is reset to 0 rather than left alone, and that wVersion records 1.
        back.stHP.bRecvNum = 7;
        int used1 = 0;
        Assert.Equal(OK, back.unpack(ref v1, v1.Length, ref used1, 0));
        Assert.Equal(v1.Length, used1);
        Assert.Equal(500u, back.dwGold);
        Assert.Equal(30u, back.stHP.dwHPValue);
        Assert.Equal(1, back.stHP.wVersion);
        Assert.Equal(0, back.stHP.bRecvNum);
    }

    [Fact]
    public void ResourceRecord_LoadsHostOrderFixedWidth()
    {
        // A ResTips row as the resource files hold it: iItemID little-endian, then two strings at
        // their full 128-byte width.
        byte[] row = new byte[4 + 128 + 128];
        // BitConverter writes in the machine's byte order, which matches load's host-order read
        // rather than unpack's network order.
        BitConverter.GetBytes(0x00010203).CopyTo(row, 0);
        Encoding.ASCII.GetBytes("icon_sword").CopyTo(row, 4);
        Encoding.ASCII.GetBytes("A sharp blade").CopyTo(row, 4 + 128);

        ResTips tips = new ResTips();
        int used = 0;
        // The load consumes all 260 bytes, because both strings take their full 128-byte width
        // whatever the length of the text.
        Assert.Equal(OK, tips.load(ref row, row.Length, ref used, 0));
        Assert.Equal(row.Length, used);
        Assert.Equal(0x00010203, tips.iItemID);
        Assert.Equal("icon_sword", Encoding.ASCII.GetString(tips.szIconName, 0, TdrTypeUtil.cstrlen(tips.szIconName)));
        Assert.Equal("A sharp blade", Encoding.ASCII.GetString(tips.szDesc, 0, TdrTypeUtil.cstrlen(tips.szDesc)));
    }

    [Fact]
    public void Visualize_PrintsEachFieldByName_NegativeIndentOnOneLine()
    {
        string text = null;
        // With indent 0 and '\n' as the separator, each field goes on its own line. Byte fields
        // print as hex, so bFirsitflag shows as 0x01, while int fields print in decimal.
        Assert.Equal(OK, ChapterLogBody().stChapterLogReq.visualize(ref text, 0, '\n'));
        Assert.Contains("[iType]: 2\n", text);
        Assert.Contains("[iChapterid]: 258\n", text);
        Assert.Contains("[bFirsitflag]: 0x01\n", text);

        CSPkg pkg = new CSPkg();
        pkg.stHead.wMsgID = 1255;
        pkg.stBody = NickBody("knight");
        // An indent of -1 puts the output on one line with '|' between fields, and the checks
        // below confirm there are no newlines and no indentation.
        Assert.Equal(OK, pkg.visualize(ref text, -1, '|'));
        Assert.DoesNotContain("\n", text);
        Assert.DoesNotContain("  ", text);
        Assert.Contains("[wMsgID]: 1255|", text);
        Assert.Contains("[szNick]: knight|", text);
    }

    [Fact]
    public void CSPkg_HeadAndBodyRoundTrip_BodyChosenByMsgId()
    {
        CSPkg pkg = new CSPkg();
        pkg.stHead.wMsgID = (ushort)MSGID.MSGID_CHAPTER_LOG_REQ;
        pkg.stBody = ChapterLogBody();
        byte[] wire = Pack((buf, size) => { int used = 0; var r = pkg.pack(ref buf, size, ref used, 0); return (r, used); });
        // Head: wMsgID 1194, then the body's length (10), then the body.
        Assert.Equal(new byte[] { 0x04, 0xAA, 0, 0, 0, 10 }, wire[..6]);
        Assert.Equal(16, wire.Length);

        CSPkg back = new CSPkg();
        int used2 = 0;
        Assert.Equal(OK, back.unpack(ref wire, wire.Length, ref used2, 0));
        Assert.Equal(1194, back.stHead.wMsgID);
        // The test never sets dwBodyLen, so this value was filled in by pack.
        Assert.Equal(10u, back.stHead.dwBodyLen);
        Assert.Equal(258, back.stBody.stChapterLogReq.iChapterid);
        Assert.Null(back.stBody.stSetNickReq);

        // A head whose body length runs past the bytes received.
        byte[] cut = wire[..12];
        // The 12 bytes hold the 6-byte head and only 6 of the 10 body bytes that the head
        // declares.
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, new CSPkg().unpack(ref cut, cut.Length, ref used2, 0));
    }
}
