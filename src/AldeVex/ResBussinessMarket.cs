/*
 * Converts one market record (ids, prices and five fixed 32-byte strings) to and from byte buffers
 * in two layouts, and renders it as text. pack and unpack are a matched pair. Numbers go in field
 * order, and each string becomes a 4-byte count followed by its bytes and a zero terminator, with
 * the count filled in after the string is written. load reads a fixed layout instead: each string
 * takes exactly 32 bytes with no count, and disableEndian is called on the reader first. Each
 * public byte-array overload checks the array, wraps it in a reader or writer and hands off to the
 * buffer overload, which stops at the first non-success code.
 */
namespace AldeVex
{
    /// <summary>
    /// Fields are handled in declaration order by pack, unpack, load and visualize. Moving a field
    /// changes the byte layout of both formats.
    /// </summary>
    public class ResBussinessMarket : tsf4g_csharp_interface
    {
        public int iID;
        public int iItemType;
        public uint dwItemID;
        public uint dwPrice;
        public uint dwDiamondPrice;
        /// <summary>
        /// The five sz arrays hold zero-terminated byte strings. Their 32-byte capacity, set in the
        /// constructor, is the limit pack and unpack enforce and the exact width load reads.
        /// </summary>
        public byte[] szBigBG;
        public byte[] szStartDate;
        public byte[] szEndDate;
        public byte[] szStartTime;
        public byte[] szEndTime;
        public uint dwDisPrice;
        public uint dwDisDiamondPrice;

        /// <summary>
        /// Both versions are 1, so the clamping at the top of pack, unpack and load turns every
        /// nonzero cutVer into 1. For example, cutVer 0 or 7 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates the string arrays that the serializers rely on. pack measures them with
        /// cstrlen, and unpack compares counts against their length.
        /// </summary>
        public ResBussinessMarket()
        {
            szBigBG = new byte[32];
            szStartDate = new byte[32];
            szEndDate = new byte[32];
            szStartTime = new byte[32];
            szEndTime = new byte[32];
        }

        /// <summary>
        /// Does no work and always reports success. Fields keep their C# defaults and the arrays
        /// from the constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then wraps the array in
        /// a TdrWriteBuf with that size and packs into it. Only on success are buffer and usedSize
        /// updated, from the writer's start pointer and used byte count. On any failure both stay
        /// as the caller passed them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the five leading numbers, then the five strings, then the two discount prices,
        /// returning the first non-success code from the writer. With all five strings empty, the
        /// record is 20 + 5 × (4 + 0 + 1) + 8 = 53 bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means the current version. Only a value
            // below BASEVERSION is rejected.
            if ((cutVer == 0) || (cutVer > ResBussinessMarket.CURRVERSION)) cutVer = ResBussinessMarket.CURRVERSION;
            else if (cutVer < ResBussinessMarket.BASEVERSION) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = destBuf.writeInt32(this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeInt32(this.iItemType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(this.dwItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(this.dwPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(this.dwDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            {
                // Records where the 4-byte length slot starts and reserves it, because the
                // string's byte count is known only after the string is written.
                int iSizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                // Counting starts after the reserved slot, so the stored length covers the string
                // bytes and the terminator but not the slot itself.
                int iSaveUsedSize = destBuf.getUsedSize();
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBigBG);
                // cstrlen counts bytes up to the first zero. A result of 32 or more leaves no room
                // for a terminator in a 32-byte field, so only strings of at most 31 bytes are
                // accepted.
                if (iLen >= 32) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                iRet = destBuf.writeCString(this.szBigBG, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // The terminator is written separately because writeCString was given only iLen
                // bytes of the array.
                iRet = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // For the value "abc", iLen is 3, so 3 + 1 = 4 bytes were written and 4 is patched
                // into the slot at iSizePos.
                uint iCountedLen = (uint)(destBuf.getUsedSize() - iSaveUsedSize);
                iRet = destBuf.writeUInt32(iCountedLen, iSizePos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            {
                // Same count-prefixed layout as szBigBG, here for szStartDate.
                int iSizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                int iSaveUsedSize = destBuf.getUsedSize();
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartDate);
                if (iLen >= 32) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                iRet = destBuf.writeCString(this.szStartDate, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                uint iCountedLen = (uint)(destBuf.getUsedSize() - iSaveUsedSize);
                iRet = destBuf.writeUInt32(iCountedLen, iSizePos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            {
                // Same count-prefixed layout, here for szEndDate.
                int iSizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                int iSaveUsedSize = destBuf.getUsedSize();
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndDate);
                if (iLen >= 32) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                iRet = destBuf.writeCString(this.szEndDate, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                uint iCountedLen = (uint)(destBuf.getUsedSize() - iSaveUsedSize);
                iRet = destBuf.writeUInt32(iCountedLen, iSizePos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            {
                // Same count-prefixed layout, here for szStartTime.
                int iSizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                int iSaveUsedSize = destBuf.getUsedSize();
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartTime);
                if (iLen >= 32) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                iRet = destBuf.writeCString(this.szStartTime, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                uint iCountedLen = (uint)(destBuf.getUsedSize() - iSaveUsedSize);
                iRet = destBuf.writeUInt32(iCountedLen, iSizePos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            {
                // Same count-prefixed layout, here for szEndTime.
                int iSizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                int iSaveUsedSize = destBuf.getUsedSize();
                int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndTime);
                if (iLen >= 32) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                iRet = destBuf.writeCString(this.szEndTime, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8(0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                uint iCountedLen = (uint)(destBuf.getUsedSize() - iSaveUsedSize);
                iRet = destBuf.writeUInt32(iCountedLen, iSizePos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            // The discount prices come after the strings, so a reader reaches them only by walking
            // all five length prefixes.
            iRet = destBuf.writeUInt32(this.dwDisPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(this.dwDisDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Checks the array like pack, then reads through a TdrReadBuf. usedSize is set whether or
        /// not unpack succeeds, so after a failure it shows how many bytes were consumed before the
        /// error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads fields in the order pack writes them, checking each string against its stored
        /// count before and after reading. The first failing step returns its code, and fields read
        /// before it have already been overwritten.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > ResBussinessMarket.CURRVERSION)) cutVer = ResBussinessMarket.CURRVERSION;
            else if (cutVer < ResBussinessMarket.BASEVERSION) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readInt32(ref this.iItemType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            {
                uint iCountedLen = 0;
                // This is the length prefix pack writes, counting string bytes plus the
                // terminator.
                iRet = srcBuf.readUInt32(ref iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // Three checks run in order: the count must fit in the unread bytes, must not
                // exceed the 32-byte array, and must be at least 1. The last rule matters because
                // the index iCountedLen - 1 below needs a byte to point at.
                if (iCountedLen > srcBuf.getLeftSize()) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)iCountedLen > this.szBigBG.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > iCountedLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

                iRet = srcBuf.readCString(ref this.szBigBG, (int)iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                // The last counted byte must be zero, and the string's own length plus 1 must
                // equal the count, so no zero may appear earlier. A count of 4 holding "abc" and a
                // zero passes. "ab" followed by two zeros gives cstrlen 2, and 2 + 1 = 3 is not 4,
                // so it fails.
                if (0 != this.szBigBG[iCountedLen - 1]) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                {
                    int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBigBG) + 1;
                    if (iCountedLen != iLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            {
                // Same count checks and terminator checks as szBigBG, applied to szStartDate.
                uint iCountedLen = 0;
                iRet = srcBuf.readUInt32(ref iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (iCountedLen > srcBuf.getLeftSize()) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)iCountedLen > this.szStartDate.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > iCountedLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

                iRet = srcBuf.readCString(ref this.szStartDate, (int)iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                if (0 != this.szStartDate[iCountedLen - 1]) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                {
                    int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartDate) + 1;
                    if (iCountedLen != iLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            {
                // Same count checks and terminator checks, applied to szEndDate.
                uint iCountedLen = 0;
                iRet = srcBuf.readUInt32(ref iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (iCountedLen > srcBuf.getLeftSize()) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)iCountedLen > this.szEndDate.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > iCountedLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

                iRet = srcBuf.readCString(ref this.szEndDate, (int)iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                if (0 != this.szEndDate[iCountedLen - 1]) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                {
                    int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndDate) + 1;
                    if (iCountedLen != iLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            {
                // Same count checks and terminator checks, applied to szStartTime.
                uint iCountedLen = 0;
                iRet = srcBuf.readUInt32(ref iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (iCountedLen > srcBuf.getLeftSize()) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)iCountedLen > this.szStartTime.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > iCountedLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

                iRet = srcBuf.readCString(ref this.szStartTime, (int)iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                if (0 != this.szStartTime[iCountedLen - 1]) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                {
                    int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartTime) + 1;
                    if (iCountedLen != iLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            {
                // Same count checks and terminator checks, applied to szEndTime.
                uint iCountedLen = 0;
                iRet = srcBuf.readUInt32(ref iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (iCountedLen > srcBuf.getLeftSize()) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)iCountedLen > this.szEndTime.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > iCountedLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

                iRet = srcBuf.readCString(ref this.szEndTime, (int)iCountedLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                if (0 != this.szEndTime[iCountedLen - 1]) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                {
                    int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndTime) + 1;
                    if (iCountedLen != iLen) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            // Read last, matching their position after the strings in pack.
            iRet = srcBuf.readUInt32(ref this.dwDisPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref this.dwDisDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Same wrapper as unpack's: checks the array, reads through a TdrReadBuf, and sets
        /// usedSize even on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout: five 4-byte numbers, five strings of exactly 32 bytes each, and
        /// two 4-byte numbers, 188 bytes in all. There are no length prefixes and no terminator
        /// checks. This differs from what pack writes, so packed data has to go through unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read, so the whole record is read with disableEndian in effect on
            // the reader, which unpack never calls.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > ResBussinessMarket.CURRVERSION)) cutVer = ResBussinessMarket.CURRVERSION;
            else if (cutVer < ResBussinessMarket.BASEVERSION) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readInt32(ref this.iItemType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            {
                // Always the full 32-byte width, whatever the string's length, so bytes after its
                // terminator are consumed too.
                int iLen = 32;
                iRet = srcBuf.readCString(ref this.szBigBG, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                int iLen = 32;
                iRet = srcBuf.readCString(ref this.szStartDate, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                int iLen = 32;
                iRet = srcBuf.readCString(ref this.szEndDate, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                int iLen = 32;
                iRet = srcBuf.readCString(ref this.szStartTime, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                int iLen = 32;
                iRet = srcBuf.readCString(ref this.szEndTime, iLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwDisPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref this.dwDisDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and assigns it to buffer even when a field fails
        /// to print. A partial dump can therefore come back alongside an error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field as an entry labelled with its bracketed name, integers through the
        /// "{0:d}" format and the sz arrays through printString. Fields appear in wire order, and
        /// printing stops at the first failing field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemType]", "{0:d}", this.iItemType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemID]", "{0:d}", this.dwItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPrice]", "{0:d}", this.dwPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondPrice]", "{0:d}", this.dwDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBigBG]", this.szBigBG);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartDate]", this.szStartDate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szEndDate]", this.szEndDate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartTime]", this.szStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szEndTime]", this.szEndTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDisPrice]", "{0:d}", this.dwDisPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDisDiamondPrice]", "{0:d}", this.dwDisDiamondPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Checks the array, wraps it in a reader and returns whatever the other overload returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, without reading srcBuf or setting
        /// sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
