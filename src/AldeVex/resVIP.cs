/*
 * Converts a record holding iID, a zero-terminated name in szName, iDays, iPrice and a counted
 * list of up to two uint values between its fields and TDR byte buffers, and renders it as labeled
 * text. pack and unpack share one layout in which the name is preceded by a 4-byte length that
 * counts the terminating zero, and only dwParaNum list entries follow the count. load reads a
 * different, fixed-width layout: 32 name bytes with no length prefix and always two list entries.
 * Byte-array entry points check the array, wrap it and delegate to the buffer overloads, which
 * return the first failing error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
    public class ResVIP : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iID;
        /// <summary>
        /// Sized to 32 bytes by the constructor; unpack rejects a stored length above this array's
        /// length, and pack accepts at most 31 name bytes before the terminating zero.
        /// </summary>
        public byte[] szName;
        public int iDays;
        public int iPrice;
        /// <summary>
        /// How many ParamList entries pack, unpack and visualize use; values above 2 are rejected
        /// there, while load reads it without checking and ignores it.
        /// </summary>
        public uint dwParaNum;
        /// <summary>
        /// Two slots from the constructor; pack writes and unpack fills only the first dwParaNum of
        /// them.
        /// </summary>
        public uint[] ParamList;

        /// <summary>
        /// The 32-byte and 2-slot limits tested in pack, unpack, load and visualize assume exactly
        /// these array sizes.
        /// </summary>
        public ResVIP()
        {
            szName = new byte[32];
            ParamList = new uint[2];
        }
        //construct
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        //pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array; a smaller size is
            // accepted.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success; after any error the caller's
                // usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cut version of 0, or one above CURRVERSION, becomes CURRVERSION, so every accepted
            // value ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* write strlen for CString */
            int stronffLenForszName = destBuf.getUsedSize();
            // Reserves 4 placeholder bytes at the offset saved just above; the name's length is
            // only known after it is written and is backfilled there.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            /* write strlen end */

            int tmpUsedSizeForszName = destBuf.getUsedSize();
            // A length of 32 or more is refused so that name plus terminator fits the 32-byte
            // szName that unpack reads back into; 31 is the longest accepted name.
            int sznamelen = TdrTypeUtil.cstrlen(szName);
            /* write buffer limit */
            if (sznamelen >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szName, sznamelen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Writes the terminating zero separately, since writeCString was given only the
            // sznamelen bytes in front of it.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            /* backfill strlen for CString */
            UInt32 nameStrLen = (UInt32)(destBuf.getUsedSize() - tmpUsedSizeForszName);
            // The stored length is the bytes written after the placeholder, name plus terminator,
            // so the name "abc" stores 4; it goes to the saved offset, not the end of the buffer.
            iRet = destBuf.writeUInt32(nameStrLen, stronffLenForszName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is written before its limit is checked, so a dwParaNum of 3 fails with the
            // count already in the buffer and no list values after it.
            iRet = destBuf.writeUInt32(dwParaNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (2 < dwParaNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first dwParaNum slots are written; with name "abc" and dwParaNum 1 the
            // record is 4+4+4+4+4+4+4 = 28 bytes.
            for (int i = 0; i < (long)dwParaNum; ++i)
            {
                iRet = destBuf.writeUInt32(ParamList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        //unpack
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not unpacking succeeded, reporting how much was
            // consumed before any error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* read strlen for CString */
            UInt32 strLenForszName = 0;
            // The stored length includes the terminating zero, matching the value pack backfills.
            iRet = srcBuf.readUInt32(ref strLenForszName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            /* check readbuf size */
            if (srcBuf.getLeftSize() < strLenForszName)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            /* check buffer size */
            if (strLenForszName > szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            /* check string size */
            if (0 == strLenForszName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // By here the length has passed three checks: it fits in the remaining input, it is no
            // larger than szName, and it is not 0, which would leave no terminator and make
            // szName[strLenForszName - 1] wrap around as an unsigned index.
            iRet = srcBuf.readCString(ref szName, (int)strLenForszName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            /* check '0' end in the buffer */
            if (0 != szName[strLenForszName - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Together with the zero check above, this requires the first zero to be the last byte
            // read: for a stored length of 4, "abc\0" passes, while "ab\0\0" gives cstrlen 2 plus
            // 1 = 3 and is rejected as a conflict.
            int strLenForszNameTmp = TdrTypeUtil.cstrlen(szName) + 1;
            /* compare with sizeinfo */
            if (strLenForszNameTmp != strLenForszName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            /* read strlen end */

            iRet = srcBuf.readInt32(ref iDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwParaNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // dwParaNum has already been overwritten when this check fails, so a rejected record
            // leaves a count above 2 in this object.
            if (2 < dwParaNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first dwParaNum slots are filled; the other slot keeps whatever value it
            // held before.
            for (int i = 0; i < (long)dwParaNum; ++i)
            {
                iRet = srcBuf.readUInt32(ref ParamList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        //load
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // After endian handling is turned off, this reads a layout unlike pack's: the name is
            // a fixed 32-byte field with no length prefix, and none of unpack's length or
            // terminator checks are applied.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int bufszForszName = 32;
            iRet = srcBuf.readCString(ref szName, bufszForszName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwParaNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // dwParaNum is neither checked nor used here; both slots are always read, so a load
            // record is 4+32+4+4+4+8 = 56 bytes.
            for (int i = 0; i < 2; ++i)
            {
                iRet = srcBuf.readUInt32(ref ParamList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // szName is passed to printString as the raw 32-byte array, with no length taken from
            // it first.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDays]", "{0:d}", iDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParaNum]", "{0:d}", dwParaNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Checked before the list is printed so the loop below cannot index past the two
            // slots; the fields printed earlier remain in destBuf when this fails.
            if (2 < dwParaNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray receives only the label and the count; the values themselves are appended
            // by the loop below.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ParamList]", dwParaNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Values are written one after another, each after a space.
            for (int i = 0; i < (long)dwParaNum; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", ParamList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // A final separator closes the list entry after its last value, the same separator
            // each printVariable call received.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks and wraps the array only to delegate; the result is whatever the buffer overload
        /// returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
