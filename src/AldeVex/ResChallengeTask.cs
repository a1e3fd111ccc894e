/*
 * Holds one challenge-task record and converts it between its public fields and byte buffers using
 * the tsf4g_tdr_csharp buffer types. The byte-array overloads of getSizeInfo, load, pack and
 * unpack check the caller's buffer and size, wrap them in a TdrReadBuf or TdrWriteBuf, and pass
 * them to the buffer-based overload. That overload walks the fields in declaration order and
 * returns the first code that is not TDR_NO_ERROR. load reads a fixed layout that uses each
 * string's full capacity and every array slot. pack and unpack share a compact layout with
 * length-prefixed strings and arrays cut to their count fields, so bytes from pack must be read
 * back with unpack, not load. visualize writes the same fields as labelled text.
 */
namespace AldeVex
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Every field is public and is read or written in place by the serializers, so callers fill
    /// the fields directly before pack and read them directly after load or unpack.
    /// </summary>
    public class ResChallengeTask : tsf4g_csharp_interface
    {
        public uint dwID;
        /// <summary>
        /// The four byte-array strings are zero-terminated text in fixed buffers: 32 bytes for
        /// szName and szChapterName, and 128 bytes for szIcon and szDesc. pack accepts at most
        /// capacity minus one bytes before the first zero, for example 31 for szName, so that the
        /// terminator still fits when unpack reads the string back.
        /// </summary>
        public byte[] szName;
        public byte[] szChapterName;
        public byte[] szIcon;
        public byte[] szDesc;
        /// <summary>
        /// Serialized as one unsigned byte and shown by visualize in two-digit hex, for example
        /// 0x01.
        /// </summary>
        public byte bSwitch;
        public ushort wTaskRandVal;
        public uint dwNeedTitleId;
        public uint dwCharactorId;
        public uint dwNeedLevel;
        public uint dwFinishTime;
        /// <summary>
        /// Number of valid entries at the front of ChestIdList. pack, unpack and visualize reject
        /// values above 5 and touch only that many entries, while load reads all five slots
        /// whatever this holds.
        /// </summary>
        public uint dwChestNum;
        /// <summary>
        /// Fixed five-slot array allocated by the constructor. unpack overwrites only the first
        /// dwChestNum slots, so later slots keep whatever they held before.
        /// </summary>
        public uint[] ChestIdList;
        /// <summary>
        /// Signed count of valid entries at the front of LevelID. pack, unpack and visualize reject
        /// values below 0 or above 4.
        /// </summary>
        public int iLevelIDCount;
        public int[] LevelID;
        public uint dwMonsterLv;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1. The clamp in load, pack and unpack therefore
        /// turns every requested cutVer into 1, and the CUTVER_TOO_SMALL branch is never taken
        /// while these values stay equal.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates every array at the exact capacity that the read paths and the length checks in
        /// pack and unpack rely on. Readers write into these arrays by ref, so replacing one with a
        /// shorter array would make the fixed-count loops in load index past its end.
        /// </summary>
        public ResChallengeTask()
        {
            this.szName = new byte[0x20];
            this.szChapterName = new byte[0x20];
            this.szIcon = new byte[0x80];
            this.szDesc = new byte[0x80];
            this.ChestIdList = new uint[5];
            this.LevelID = new int[4];
        }

        /// <summary>
        /// Does nothing beyond reporting success. The field defaults come from the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            return type;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the buffer, before wrapping it.
        /// Any valid buffer then gets the result of the TdrReadBuf overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                type = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return type;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            type = this.getSizeInfo(srcBuf, ref sizeInfo);
            return type;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never reads srcBuf, so
        /// sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Uses the same buffer checks as getSizeInfo. usedSize is set from the read buffer even
        /// when the load fails partway, so it then counts only the bytes consumed before the
        /// failing field.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                type = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return type;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads the fixed layout. Unlike unpack, there is no length prefix before the strings and
        /// no count bound on the arrays, so this path consumes a constant number of bytes for any
        /// data that reads through to the end.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // Called on the read buffer before any field is read; unpack does not make this call.
            srcBuf.disableEndian();
            // A cutVer of 0, or one newer than CURRVERSION, means "use the current version". For
            // example, 0 and 7 both become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = srcBuf.readUInt32(ref this.dwID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Each string is read with its full array capacity as the size, 32 here and 128 for
            // the icon and description, rather than a length taken from the data.
            int szNameSize = 0x20;
            type = srcBuf.readCString(ref this.szName, szNameSize);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szChapterNameSize = 0x20;
            type = srcBuf.readCString(ref this.szChapterName, szChapterNameSize);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szIconSize = 0x80;
            type = srcBuf.readCString(ref this.szIcon, szIconSize);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szDescSize = 0x80;
            type = srcBuf.readCString(ref this.szDesc, szDescSize);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bSwitch);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt16(ref this.wTaskRandVal);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwNeedTitleId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwCharactorId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwNeedLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFinishTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChestNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Reads all five chest slots regardless of the dwChestNum just read, which keeps the
            // fixed layout the same size for every record.
            for (int i = 0; i < 5; i++)
            {
                type = srcBuf.readUInt32(ref this.ChestIdList[i]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
            }
            type = srcBuf.readInt32(ref this.iLevelIDCount);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Reads all four level slots regardless of iLevelIDCount, so a negative or oversized
            // count is stored as read and not rejected here.
            for (int j = 0; j < 4; j++)
            {
                type = srcBuf.readInt32(ref this.LevelID[j]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
            }
            type = srcBuf.readUInt32(ref this.dwMonsterLv);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// On success the caller's buffer reference is replaced with the write buffer's begin
        /// pointer, and usedSize gets the bytes written. On failure neither is updated, although
        /// bytes may already have been written into the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                type = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return type;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            type = this.pack(ref destBuf, cutVer);
            if (type == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        /// <summary>
        /// Writes the compact layout: the id, then four strings each as a 4-byte length followed by
        /// the text and a zero, then the fixed numeric fields, then each array as a count followed
        /// by that many elements, and finally dwMonsterLv. The arrays and the string lengths are
        /// checked against their capacities as they are reached.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret;
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = destBuf.writeUInt32(this.dwID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Saves the offset of the length slot, reserves four bytes there, and writes the
            // string after it. The real length is only known once the text and terminator are
            // written, and it is then stored back at this saved offset. The same pattern repeats
            // for all four strings.
            int szNamePos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szNameStart = destBuf.getUsedSize();
            // Length in bytes up to the first zero, the terminator itself not counted.
            int szNameLen = TdrTypeUtil.cstrlen(this.szName);
            // A 32-byte buffer can hold at most 31 text bytes plus the terminator. Without this
            // check, pack could emit a string that unpack rejects as too big for szName.
            if (szNameLen >= 0x20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szName, szNameLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Writes the terminator separately, because writeCString is given only the text
            // length.
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Stored length counts the terminator. For example, "abc" gives cstrlen 3, writes 3
            // bytes plus one zero, and records 4 in the reserved slot.
            int szNamePackedLen = destBuf.getUsedSize() - szNameStart;
            // Overwrites the four reserved bytes at szNamePos instead of appending, so the length
            // lands before the text it describes.
            type = destBuf.writeUInt32((uint) szNamePackedLen, szNamePos);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szChapterNamePos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szChapterNameStart = destBuf.getUsedSize();
            int szChapterNameLen = TdrTypeUtil.cstrlen(this.szChapterName);
            // Same 31-byte text limit as szName, since szChapterName also holds 32 bytes.
            if (szChapterNameLen >= 0x20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szChapterName, szChapterNameLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szChapterNamePackedLen = destBuf.getUsedSize() - szChapterNameStart;
            type = destBuf.writeUInt32((uint) szChapterNamePackedLen, szChapterNamePos);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szIconPos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szIconStart = destBuf.getUsedSize();
            int szIconLen = TdrTypeUtil.cstrlen(this.szIcon);
            // szIcon holds 128 bytes, so up to 127 text bytes fit before the terminator.
            if (szIconLen >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szIcon, szIconLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szIconPackedLen = destBuf.getUsedSize() - szIconStart;
            type = destBuf.writeUInt32((uint) szIconPackedLen, szIconPos);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szDescPos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szDescStart = destBuf.getUsedSize();
            int szDescLen = TdrTypeUtil.cstrlen(this.szDesc);
            // szDesc shares szIcon's 127-byte text limit.
            if (szDescLen >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szDesc, szDescLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int szDescPackedLen = destBuf.getUsedSize() - szDescStart;
            type = destBuf.writeUInt32((uint) szDescPackedLen, szDescPos);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(this.bSwitch);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt16(this.wTaskRandVal);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwNeedTitleId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwCharactorId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwNeedLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwFinishTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The count is written before it is checked. When it exceeds 5, the call fails with
            // those bytes already in the buffer, and the byte-array overload then leaves usedSize
            // unchanged.
            type = destBuf.writeUInt32(this.dwChestNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The bound protects the loop below from indexing past the five slots of ChestIdList.
            if (5 < this.dwChestNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Writes only the first dwChestNum entries. With dwChestNum 2, slots 0 and 1 go out
            // and slots 2 to 4 are left out of the output.
            int i = 0;
            while (i < this.dwChestNum)
            {
                type = destBuf.writeUInt32(this.ChestIdList[i]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
                i++;
            }
            // Like dwChestNum, the level count is written first and then checked.
            type = destBuf.writeInt32(this.iLevelIDCount);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // A negative count is rejected so that unpack, which refuses negative counts, can read
            // back everything pack accepts.
            if (0 > this.iLevelIDCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < this.iLevelIDCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Writes only the first iLevelIDCount entries, at most 4.
            int index = 0;
            while (index < this.iLevelIDCount)
            {
                type = destBuf.writeInt32(this.LevelID[index]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
                index++;
            }
            // The last field goes through a separate result variable. It is returned whether or
            // not it succeeded, so the two return statements give the same value.
            ret = destBuf.writeUInt32(this.dwMonsterLv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Same checks and usedSize handling as load: usedSize is set even on failure and then
        /// covers only the bytes consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                type = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return type;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads exactly what pack writes, in the same order. Each string's length prefix is
        /// checked before its bytes are read, and each array count is checked before its loop.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret;
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = srcBuf.readUInt32(ref this.dwID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Length read from the data. It includes the terminator, as written by pack.
            uint szNameLen = 0;
            type = srcBuf.readUInt32(ref szNameLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The declared length must fit in the bytes still unread, the 32-byte szName array,
            // and be at least 1 so there is room for the terminator. A length of 0 or 33, for
            // example, is refused before any string byte is read.
            if (szNameLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szNameLen > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szNameLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szName, (int) szNameLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The last byte inside the declared length must be the terminator.
            if (this.szName[((int) szNameLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects a zero inside the text. For example, a declared length of 4 holding 'a',
            // 'b', 0, 0 passes the check above, but cstrlen gives 2, so the real length is 3 and
            // does not match 4.
            int szNameRealLen = TdrTypeUtil.cstrlen(this.szName) + 1;
            if (szNameLen != szNameRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The chapter name goes through the same four checks, against its own 32-byte
            // capacity.
            uint szChapterNameLen = 0;
            type = srcBuf.readUInt32(ref szChapterNameLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (szChapterNameLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szChapterNameLen > this.szChapterName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szChapterNameLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szChapterName, (int) szChapterNameLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (this.szChapterName[((int) szChapterNameLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szChapterNameRealLen = TdrTypeUtil.cstrlen(this.szChapterName) + 1;
            if (szChapterNameLen != szChapterNameRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The icon length is bounded by the 128-byte szIcon array, and otherwise follows the
            // same rules as szName.
            uint szIconLen = 0;
            type = srcBuf.readUInt32(ref szIconLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (szIconLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szIconLen > this.szIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szIconLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szIcon, (int) szIconLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (this.szIcon[((int) szIconLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szIconRealLen = TdrTypeUtil.cstrlen(this.szIcon) + 1;
            if (szIconLen != szIconRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The description length is bounded by the 128-byte szDesc array, with the same
            // terminator and embedded-zero checks.
            uint szDescLen = 0;
            type = srcBuf.readUInt32(ref szDescLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (szDescLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szDescLen > this.szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szDescLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szDesc, (int) szDescLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (this.szDesc[((int) szDescLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szDescRealLen = TdrTypeUtil.cstrlen(this.szDesc) + 1;
            if (szDescLen != szDescRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            type = srcBuf.readUInt8(ref this.bSwitch);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt16(ref this.wTaskRandVal);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwNeedTitleId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwCharactorId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwNeedLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFinishTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // This count drives the loop below. A value above 5 is refused before any chest id is
            // read, because the loop writes into the five-slot array.
            type = srcBuf.readUInt32(ref this.dwChestNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (5 < this.dwChestNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Fills slots 0 to dwChestNum-1 only, so stale values from an earlier use of this
            // object stay in the remaining slots.
            int i = 0;
            while (i < this.dwChestNum)
            {
                type = srcBuf.readUInt32(ref this.ChestIdList[i]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
                i++;
            }
            // The signed level count is rejected when negative or above 4, matching the limits
            // pack enforces.
            type = srcBuf.readInt32(ref this.iLevelIDCount);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (0 > this.iLevelIDCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < this.iLevelIDCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Fills only the first iLevelIDCount entries of LevelID, and leaves the rest as they
            // were.
            int index = 0;
            while (index < this.iLevelIDCount)
            {
                type = srcBuf.readInt32(ref this.LevelID[index]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
                index++;
            }
            ret = srcBuf.readUInt32(ref this.dwMonsterLv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and hands its text back through buffer even when
        /// rendering stopped early with an error, so the caller may get partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Each field is printed with its bracketed name via TdrBufUtil, in the same order as pack.
        /// The same count bounds apply, and the error is returned at the first failing step.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterName]", this.szChapterName);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Hex format with two digits, so a value of 10 is shown as 0x0a.
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSwitch]", "0x{0:x2}", this.bSwitch);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTaskRandVal]", "{0:d}", this.wTaskRandVal);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedTitleId]", "{0:d}", this.dwNeedTitleId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCharactorId]", "{0:d}", this.dwCharactorId);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedLevel]", "{0:d}", this.dwNeedLevel);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFinishTime]", "{0:d}", this.dwFinishTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", this.dwChestNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Unlike pack, this checks the count after printing it, so an oversized count appears
            // in the output before the error is returned.
            if (5 < this.dwChestNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Prints the array label and count. The elements are then appended on the same line,
            // each preceded by a space, and a final separator ends the line.
            type = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ChestIdList]", this.dwChestNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int i = 0;
            while (i < this.dwChestNum)
            {
                type = destBuf.sprintf(" {0:d}", this.ChestIdList[i]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
                i++;
            }
            // The element loop adds no separator itself, so this closes the array line before the
            // next field is printed.
            type = destBuf.sprintf("{0}", separator);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelIDCount]", "{0:d}", this.iLevelIDCount);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The negative and upper bounds here mirror pack and keep the loop below within
            // LevelID's four slots.
            if (0 > this.iLevelIDCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < this.iLevelIDCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            type = TdrBufUtil.printArray(ref destBuf, indent, separator, "[LevelID]", this.iLevelIDCount);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int index = 0;
            while (index < this.iLevelIDCount)
            {
                type = destBuf.sprintf(" {0:d}", this.LevelID[index]);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
                index++;
            }
            // Ends the LevelID line in the same way as the ChestIdList line above.
            type = destBuf.sprintf("{0}", separator);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterLv]", "{0:d}", this.dwMonsterLv);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }
    }
}
