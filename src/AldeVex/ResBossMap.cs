/*
 * Serializes one record, a story level number and two fixed-capacity zero-terminated byte strings,
 * to and from TDR buffers, and renders it as text. The byte-array wrappers for pack, unpack and
 * load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, call the overload that takes that
 * buffer object, and report how many bytes were used. pack and unpack use a length-prefixed binary
 * form, while load reads a fixed-width layout with no prefixes. Every method returns a TdrError
 * code and stops at the first failure, so fields read before a failure keep their new values.
 */
namespace AldeVex
{
    #region METALIB

    /// <summary>
    /// Every method handles the fields in one order, iStoryLevel, then szBossName, then szBossTalk,
    /// and that order is the byte order in the buffer.
    /// </summary>
    public class ResBossMap : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as a signed 32-bit integer ahead of both strings.
        /// </summary>
        public int iStoryLevel;
        /// <summary>
        /// Zero-terminated name in a 32-byte array; pack accepts at most 31 characters so the
        /// terminator still fits.
        /// </summary>
        public byte[] szBossName;
        /// <summary>
        /// Zero-terminated text in a 128-byte array; pack accepts at most 127 characters before the
        /// terminator.
        /// </summary>
        public byte[] szBossTalk;

        /// <summary>
        /// Oldest and current schema version; since both are 1, every cutVer passed in is
        /// normalized to 1 and the too-small branch is never reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates the arrays at the capacities that pack, unpack and load check against; new
        /// arrays are zero-filled, so both strings start empty.
        /// </summary>
        public ResBossMap()
        {
            szBossName = new byte[32];
            szBossTalk = new byte[128];
        }

        /// <summary>
        /// Changes no field and always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer is reassigned from getBeginPtr and usedSize is set only when packing
        /// succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
    		if ((null == buffer) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)) )
    		{
    			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes iStoryLevel, then each string as a 4-byte length followed by its characters and a
        /// zero byte. The length slot is reserved first and filled in afterwards, because its value
        /// is known only once the string is written. For example, szBossName holding Orc gives
        /// cstrlen 3, writes 3 bytes plus the terminator, and stores 4 in the reserved slot.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    		int iUsedSize_FieldLengthInfoszBossName = 0;
    		int iUsedSize_szBossName = 0;
    		int iUsedSize_FieldLengthInfoszBossTalk = 0;
    		int iUsedSize_szBossTalk = 0;
    		int cstrlen = 0;

            // A cutVer of 0, or one above CURRVERSION, means the current version.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

                iRet = destBuf.writeInt32(iStoryLevel);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
                {
                    return iRet;
                }
            // Remembers where the length prefix goes so it can be filled in once the string is
            // written.
            iUsedSize_FieldLengthInfoszBossName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }
            // Start offset of the string bytes, used to measure how many were written.
            iUsedSize_szBossName = destBuf.getUsedSize();
    	cstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBossName);

    	// Rejects 32 or more characters, because the terminator also needs a byte of the 32-byte
    	// field.
    	if (32 <= cstrlen)
    	{
    		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    	}

                iRet = destBuf.writeCString(szBossName, cstrlen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
                {
                    return iRet;
                }
            // The terminator is written separately because writeCString is given cstrlen, which
            // does not count it.
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Bytes written for the string, terminator included; unpack expects exactly this value
            // as the prefix.
            iUsedSize_szBossName = destBuf.getUsedSize() - iUsedSize_szBossName;
            // Fills the reserved slot at the remembered offset.
            iRet = destBuf.writeUInt32((uint)iUsedSize_szBossName, iUsedSize_FieldLengthInfoszBossName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }
            iUsedSize_FieldLengthInfoszBossTalk = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }
            iUsedSize_szBossTalk = destBuf.getUsedSize();
    	cstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBossTalk);

    	// Same rule as the name: up to 127 characters, so the zero byte fits in 128.
    	if (128 <= cstrlen)
    	{
    		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    	}

                iRet = destBuf.writeCString(szBossTalk, cstrlen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
                {
                    return iRet;
                }
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iUsedSize_szBossTalk = destBuf.getUsedSize() - iUsedSize_szBossTalk;
            iRet = destBuf.writeUInt32((uint)iUsedSize_szBossTalk, iUsedSize_FieldLengthInfoszBossTalk);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Same parameter checks as pack, but usedSize is set after the inner call whether or not
        /// it succeeded, so on failure it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes and checks each string prefix against the bytes left, the
        /// field capacity and a minimum of 1. The bytes read must end in a zero and contain no
        /// earlier zero, because cstrlen plus one has to equal the prefix. For example, prefix 4
        /// with bytes O,r,c,0 passes; prefix 4 with O,0,c,0 gives cstrlen 1, and 1+1 is 2, not 4,
        /// so it returns TDR_ERR_STR_LEN_CONFLICT.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    		uint iLeftLen_szBossName = 0 ;
    		int cstrlen_szBossName = 0;
    		uint iLeftLen_szBossTalk = 0 ;
    		int cstrlen_szBossTalk = 0;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iStoryLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref iLeftLen_szBossName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }

            // Checked before reading, so a prefix larger than the remaining data fails here with a
            // short-buffer code.
            if (iLeftLen_szBossName > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A prefix above 32 could not fit the destination array.
            if (iLeftLen_szBossName > szBossName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // At least the terminator must be present, and the check on index prefix minus 1 below
            // needs a prefix of at least 1.
            if (1 > iLeftLen_szBossName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szBossName, (int)iLeftLen_szBossName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte read must be the terminator.
            if 	(0 != szBossName[iLeftLen_szBossName - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            cstrlen_szBossName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBossName) + 1;

            if ((uint) cstrlen_szBossName != iLeftLen_szBossName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt32(ref iLeftLen_szBossTalk);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }

            if (iLeftLen_szBossTalk > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (iLeftLen_szBossTalk > szBossTalk.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iLeftLen_szBossTalk)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szBossTalk, (int)iLeftLen_szBossTalk);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if 	(0 != szBossTalk[iLeftLen_szBossTalk - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            cstrlen_szBossTalk = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBossTalk) + 1;

            if ((uint) cstrlen_szBossTalk != iLeftLen_szBossTalk)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }

        /// <summary>
        /// Wrapper for the fixed-width load with the same checks as unpack; usedSize is set even
        /// when loading fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads iStoryLevel, then exactly 32 bytes into szBossName and 128 into szBossTalk, 164
        /// bytes in all, with no length prefixes and no terminator or length checks.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iStoryLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
            {
                return iRet;
            }

            {
                const int ilen_szBossName = 32  ;
                iRet = srcBuf.readCString(ref szBossName, ilen_szBossName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
                {
                    return iRet;
                }
            }
            {
                const int ilen_szBossTalk = 128  ;
                iRet = srcBuf.readCString(ref szBossTalk, ilen_szBossTalk);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!= iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and returns its text even when a print step failed, so
        /// the caller can get a partial dump.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

    	/// <summary>
    	/// Prints the three fields in byte order under bracketed labels, with iStoryLevel as a
    	/// decimal integer, and stops at the first error.
    	/// </summary>
    	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    	{
    		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

    		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStoryLevel]", "{0:d}", iStoryLevel);
    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBossName]", szBossName);

    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBossTalk]", szBossTalk);

    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		return iRet;
    	}

        /// <summary>
        /// Returns the invalid-parameter code for an empty array or a size larger than the array,
        /// then defers to the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// This record reports no size info: the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// sizeInfo is left unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    #endregion
}
