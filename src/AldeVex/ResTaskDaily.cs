/*
 * Holds one daily-task record and moves it between its public fields and byte buffers using the
 * tsf4g_tdr_csharp read, write and visual buffers. pack writes the fields in declaration order,
 * giving each string a 4-byte length prefix and each array only as many entries as its count field
 * says. unpack reads that same layout back and checks each length and count before filling the
 * fixed-size arrays. load reads a different layout in which every string and array takes its full
 * fixed width. visualize renders the fields as labelled text. Every overload that takes a byte[]
 * checks its arguments, wraps the array in a library buffer and delegates; each step returns the
 * first error it meets, so fields read before a failure keep their new values.
 */
namespace AldeVex {

using System;
using tsf4g_tdr_csharp;


/// <summary>
/// The array sizes set in the constructor are the limits that pack, unpack and load rely on, so
/// changing one means changing the matching literals in those methods as well.
/// </summary>
public class ResTaskDaily : tsf4g_csharp_interface {
    /// <summary>
    /// Version bounds for cutVer: pack, unpack and load all turn a cutVer of 0, or one above
    /// CURRVERSION, into CURRVERSION, and reject anything below BASEVERSION.
    /// </summary>
    public static readonly UInt32 BASEVERSION = (UInt32)1;
    public static readonly UInt32 CURRVERSION = (UInt32)1;
    public UInt32 dwID;
    public UInt32 dwTaskType;
    /// <summary>
    /// NUL-terminated byte string in a 32-byte array; pack accepts at most 31 bytes of text plus
    /// the terminator, and unpack accepts a prefixed length of 1 to 32.
    /// </summary>
    public byte[] szName;
    public byte[] szIcon;
    public byte[] szDesc;
    public byte bSwitch;
    public UInt32 dwDate;
    public UInt32 dwInGame;
    /// <summary>
    /// Number of ParamList entries in use; pack, unpack and visualize return
    /// TDR_ERR_REFER_SURPASS_COUNT when it exceeds the array's capacity of 2.
    /// </summary>
    public UInt32 dwParamNum;
    public UInt32[] ParamList;
    public byte[] szRewardDesc;
    /// <summary>
    /// Number of ChestIdList entries in use, limited to 5 by pack, unpack and visualize in the same
    /// way as dwParamNum.
    /// </summary>
    public UInt32 dwChestNum;
    public UInt32[] ChestIdList;
    public byte bLiveness;
    public byte[] szGotoMenu;

    /// <summary>
    /// Allocates every array at its fixed capacity so that the cstrlen scans in pack and the
    /// indexed reads in unpack and load stay inside the array bounds.
    /// </summary>
    public ResTaskDaily() {
        szName = new byte[32];
        szIcon = new byte[128];
        szDesc = new byte[128];
        ParamList = new UInt32[2];
        szRewardDesc = new byte[128];
        ChestIdList = new UInt32[5];
        szGotoMenu = new byte[32];
    }

    /// <summary>
    /// Does no work and always reports success, because the constructor has already allocated all
    /// the arrays.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array (for example, size 10 with
    /// an 8-byte array), before wrapping the first size bytes in a TdrWriteBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

        // buffer and usedSize change only when packing succeeds; after an error the caller's
        // variables keep their old values.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes each field in declaration order and stops at the first error. Counts and strings are
    /// checked against their limits as they are reached, so a failure can leave earlier fields
    /// already in destBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Version normalisation: a cutVer of 0 means the current version, and a value above
        // CURRVERSION is clamped down to it; for example, 0 or 7 both become 1.
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt32(dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwTaskType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Notes the current position and reserves four bytes for the string's length prefix, which
        // is filled in after the string's size is known.
        int iCsrSize = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(System.UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iBeginPos = destBuf.getUsedSize();
        // cstrlen counts bytes up to the first zero, so a 32-byte szName holding "abc" gives 3. A
        // length of 32 means no terminator was found inside the array, which pack rejects.
        int iStrLen = TdrTypeUtil.cstrlen(szName);
        if (iStrLen >= 32) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szName, iStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Adds the terminator explicitly, because writeCString is given only the text length.
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Back-fills the reserved prefix at iCsrSize with the bytes written since iBeginPos. For
        // "abc" that is 3 text bytes plus 1 terminator, so the prefix holds 4, which is the value
        // unpack expects to read.
        int iObjUsedSize = destBuf.getUsedSize() - iBeginPos;
        iRet = destBuf.writeUInt32(((UInt32)(iObjUsedSize)), iCsrSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Same length-prefixed layout as szName, but for the 128-byte szIcon, so the text may be
        // at most 127 bytes.
        int iCsrSize_1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(System.UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iBeginPos_1 = destBuf.getUsedSize();
        int iStrLen_1 = TdrTypeUtil.cstrlen(szIcon);
        if (iStrLen_1 >= 128) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szIcon, iStrLen_1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iObjUsedSize_1 = destBuf.getUsedSize() - iBeginPos_1;
        iRet = destBuf.writeUInt32(((UInt32)(iObjUsedSize_1)), iCsrSize_1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // szDesc uses the same prefixed layout with a 128-byte limit.
        int iCsrSize_2 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(System.UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iBeginPos_2 = destBuf.getUsedSize();
        int iStrLen_2 = TdrTypeUtil.cstrlen(szDesc);
        if (iStrLen_2 >= 128) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szDesc, iStrLen_2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iObjUsedSize_2 = destBuf.getUsedSize() - iBeginPos_2;
        iRet = destBuf.writeUInt32(((UInt32)(iObjUsedSize_2)), iCsrSize_2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt8(bSwitch);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwDate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwInGame);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // The count is written before it is checked, so a count above 2 has already been placed in
        // destBuf when the error is returned.
        iRet = destBuf.writeUInt32(dwParamNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if ((UInt32)(2) < dwParamNum) {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        int iIter;
        // Only the first dwParamNum entries are written. With dwParamNum 1, only ParamList[0] goes
        // out and ParamList[1] is left out of the stream.
        for ((iIter) = (0); (iIter) < (int)(dwParamNum); (iIter)++) {
            iRet = destBuf.writeUInt32(ParamList[iIter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        // szRewardDesc follows the same prefixed layout with a 128-byte limit.
        int iCsrSize_3 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(System.UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iBeginPos_3 = destBuf.getUsedSize();
        int iStrLen_3 = TdrTypeUtil.cstrlen(szRewardDesc);
        if (iStrLen_3 >= 128) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szRewardDesc, iStrLen_3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iObjUsedSize_3 = destBuf.getUsedSize() - iBeginPos_3;
        iRet = destBuf.writeUInt32(((UInt32)(iObjUsedSize_3)), iCsrSize_3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwChestNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Like ParamList, the chest count is written first and then checked against the capacity
        // of 5 before that many IDs are written.
        if ((UInt32)(5) < dwChestNum) {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for ((iIter) = (0); (iIter) < (int)(dwChestNum); (iIter)++) {
            iRet = destBuf.writeUInt32(ChestIdList[iIter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        iRet = destBuf.writeUInt8(bLiveness);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // The last string, szGotoMenu, uses the 32-byte limit; the method's overall result is the
        // outcome of this final prefix back-fill.
        int iCsrSize_4 = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(System.UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iBeginPos_4 = destBuf.getUsedSize();
        int iStrLen_4 = TdrTypeUtil.cstrlen(szGotoMenu);
        if (iStrLen_4 >= 32) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szGotoMenu, iStrLen_4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iObjUsedSize_4 = destBuf.getUsedSize() - iBeginPos_4;
        iRet = destBuf.writeUInt32(((UInt32)(iObjUsedSize_4)), iCsrSize_4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is assigned whether or not unpack succeeds, so after an error it reports how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
        usedSize = hostBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reverses pack. Each string arrives as a 4-byte length followed by that many bytes, and each
    /// array as a count followed by that many 32-bit values, all checked before they touch the
    /// fixed arrays.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt32(ref dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwTaskType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        UInt32 iSrcSzValue = 0;

        // Checks the prefixed length in this order: it must fit in the bytes left in srcBuf, then
        // within szName's 32 bytes, then be at least 1, because even an empty string carries its
        // terminator.
        iRet = srcBuf.readUInt32(ref iSrcSzValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (iSrcSzValue > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)(iSrcSzValue) > szName.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if ((UInt32)(1) > iSrcSzValue) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szName, (int)(iSrcSzValue));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // The last byte read must be zero; a prefix of 4 followed by "abcd" fails here with
        // TDR_ERR_STR_LEN_CONFLICT.
        if (0 != szName[(int)(iSrcSzValue) - 1]) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // The first zero must also be the last byte. With a prefix of 5 and bytes "ab", 0, "d", 0,
        // cstrlen gives 2, so 2 + 1 = 3 differs from 5 and the read is rejected.
        int iCopyedLen = TdrTypeUtil.cstrlen(szName) + 1;
        if ((UInt32)(iCopyedLen) != iSrcSzValue) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        UInt32 iSrcSzValue_1 = 0;

        // szIcon repeats the four checks with its 128-byte limit.
        iRet = srcBuf.readUInt32(ref iSrcSzValue_1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (iSrcSzValue_1 > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)(iSrcSzValue_1) > szIcon.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if ((UInt32)(1) > iSrcSzValue_1) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szIcon, (int)(iSrcSzValue_1));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (0 != szIcon[(int)(iSrcSzValue_1) - 1]) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iCopyedLen_1 = TdrTypeUtil.cstrlen(szIcon) + 1;
        if ((UInt32)(iCopyedLen_1) != iSrcSzValue_1) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        UInt32 iSrcSzValue_2 = 0;

        // szDesc repeats the four checks with its 128-byte limit.
        iRet = srcBuf.readUInt32(ref iSrcSzValue_2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (iSrcSzValue_2 > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)(iSrcSzValue_2) > szDesc.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if ((UInt32)(1) > iSrcSzValue_2) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szDesc, (int)(iSrcSzValue_2));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (0 != szDesc[(int)(iSrcSzValue_2) - 1]) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iCopyedLen_2 = TdrTypeUtil.cstrlen(szDesc) + 1;
        if ((UInt32)(iCopyedLen_2) != iSrcSzValue_2) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet = srcBuf.readUInt8(ref bSwitch);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwDate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwInGame);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwParamNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Checking the count before the loop keeps every ParamList[iIter] index below 2; a count
        // of 3 stops here without reading any entries.
        if ((UInt32)(2) < dwParamNum) {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        int iIter;
        // Entries at or beyond dwParamNum are not read and keep whatever values they held before.
        for ((iIter) = (0); (iIter) < (int)(dwParamNum); (iIter)++) {
            iRet = srcBuf.readUInt32(ref ParamList[iIter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        UInt32 iSrcSzValue_3 = 0;

        // szRewardDesc repeats the four checks with its 128-byte limit.
        iRet = srcBuf.readUInt32(ref iSrcSzValue_3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (iSrcSzValue_3 > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)(iSrcSzValue_3) > szRewardDesc.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if ((UInt32)(1) > iSrcSzValue_3) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szRewardDesc, (int)(iSrcSzValue_3));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (0 != szRewardDesc[(int)(iSrcSzValue_3) - 1]) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iCopyedLen_3 = TdrTypeUtil.cstrlen(szRewardDesc) + 1;
        if ((UInt32)(iCopyedLen_3) != iSrcSzValue_3) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet = srcBuf.readUInt32(ref dwChestNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // The chest count is limited to ChestIdList's 5 slots before any IDs are read into it.
        if ((UInt32)(5) < dwChestNum) {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for ((iIter) = (0); (iIter) < (int)(dwChestNum); (iIter)++) {
            iRet = srcBuf.readUInt32(ref ChestIdList[iIter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        iRet = srcBuf.readUInt8(ref bLiveness);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        UInt32 iSrcSzValue_4 = 0;

        // szGotoMenu repeats the four checks with its 32-byte limit; the method then returns the
        // status of its final check.
        iRet = srcBuf.readUInt32(ref iSrcSzValue_4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (iSrcSzValue_4 > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)(iSrcSzValue_4) > szGotoMenu.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if ((UInt32)(1) > iSrcSzValue_4) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szGotoMenu, (int)(iSrcSzValue_4));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if (0 != szGotoMenu[(int)(iSrcSzValue_4) - 1]) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iCopyedLen_4 = TdrTypeUtil.cstrlen(szGotoMenu) + 1;
        if ((UInt32)(iCopyedLen_4) != iSrcSzValue_4) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        return iRet;
    }

    /// <summary>
    /// Same argument checks as the other byte[] overloads; usedSize is set even when load fails.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
        usedSize = hostBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads a fixed-width layout with no length prefixes and no count limits. Each string is read
    /// at its full array size and each array at its full capacity, so one record spans
    /// 4+4+32+128+128+1+4+4+4+8+128+4+20+1+32 = 502 bytes.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
        // Turns off srcBuf's byte-order handling before the first read, so the setting covers
        // every field of this record; unpack does not make this call.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt32(ref dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwTaskType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The full 32-byte width is read here instead of a length taken from the stream.
        int iSrcSzValue = 32;

        iRet = srcBuf.readCString(ref szName, (int)(iSrcSzValue));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iSrcSzValue_1 = 128;

        iRet = srcBuf.readCString(ref szIcon, (int)(iSrcSzValue_1));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iSrcSzValue_2 = 128;

        iRet = srcBuf.readCString(ref szDesc, (int)(iSrcSzValue_2));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bSwitch);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwDate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwInGame);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The count is stored as read and is not compared with the array size in this method.
        iRet = srcBuf.readUInt32(ref dwParamNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iIter;
        // Both ParamList slots are always read, whatever dwParamNum holds, because the layout
        // keeps the whole array in place.
        for ((iIter) = (0); (iIter) < (int)(2); (iIter)++) {
            iRet = srcBuf.readUInt32(ref ParamList[iIter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        int iSrcSzValue_3 = 128;

        iRet = srcBuf.readCString(ref szRewardDesc, (int)(iSrcSzValue_3));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwChestNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // All 5 ChestIdList slots are always read, independent of dwChestNum.
        for ((iIter) = (0); (iIter) < (int)(5); (iIter)++) {
            iRet = srcBuf.readUInt32(ref ChestIdList[iIter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        iRet = srcBuf.readUInt8(ref bLiveness);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        int iSrcSzValue_4 = 32;

        iRet = srcBuf.readCString(ref szGotoMenu, (int)(iSrcSzValue_4));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Renders into a new TdrVisualBuf and copies its text into buffer even when an error stops
    /// rendering part-way, so buffer may hold partial output.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf hostBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
        buffer = hostBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints each field as a labelled entry, using indent and separator for layout; strings go
    /// through printString and numbers through printVariable with a format string.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskType]", "{0:d}", dwTaskType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // bSwitch is shown as two hex digits, so a value of 5 appears as 0x05.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSwitch]", "0x{0:x2}", bSwitch);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDate]", "{0:d}", dwDate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInGame]", "{0:d}", dwInGame);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParamNum]", "{0:d}", dwParamNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // The count line is already printed when an over-limit dwParamNum stops rendering, so the
        // output ends with that count.
        if ((UInt32)(2) < dwParamNum) {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // printArray writes the label and count, then each element follows on the same entry after
        // a space; ParamList {7, 9} with count 2 gives " 7 9".
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ParamList]", dwParamNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        for (int iter = 0; iter < (int)(dwParamNum); (iter) = (iter) + (1)) {
            iRet = destBuf.sprintf(" {0:d}", ParamList[iter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        // The separator closes the array entry, because the element loop writes none of its own.
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRewardDesc]", szRewardDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", dwChestNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        if ((UInt32)(5) < dwChestNum) {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // ChestIdList is printed the same way, with only its first dwChestNum IDs shown.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ChestIdList]", dwChestNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        for (int iter = 0; iter < (int)(dwChestNum); (iter) = (iter) + (1)) {
            iRet = destBuf.sprintf(" {0:d}", ChestIdList[iter]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
        }

        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // bLiveness uses the same two-digit hex format as bSwitch.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLiveness]", "0x{0:x2}", bLiveness);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGotoMenu]", szGotoMenu);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks that buffer is non-empty and that size fits in it, then delegates with a TdrReadBuf
    /// over the first size bytes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers get
    /// no size from this record.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
