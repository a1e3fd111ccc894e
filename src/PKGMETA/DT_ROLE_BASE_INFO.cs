/*
 * Serializes a role's base data (a version word, a 64-bit ID, a zero-terminated name of up to 256
 * bytes, a last-login time and a level) with the tsf4g TDR buffers. The cut version travels in the
 * record's first two bytes. pack writes wVersion there and then overwrites that slot with cutVer
 * once every field is out. unpack and load peek at that slot without moving the reader, check it,
 * and then read the same two bytes again as wVersion. unpack expects a 4-byte length before the
 * name, while load reads a fixed 256-byte name.
 */
namespace PKGMETA
{
    public class DT_ROLE_BASE_INFO:tsf4g_csharp_interface
    {
        /// <summary>
        /// On the wire this slot holds the cut version, not the field's own value. After a round
        /// trip, wVersion therefore equals the cut version that pack used.
        /// </summary>
        public ushort wVersion;
        public ulong ullUin;
        /// <summary>
        /// Treated as a C string: cstrlen finds the first zero byte. pack needs that length to be
        /// at most 255 so the terminator fits.
        /// </summary>
        public byte[] szRoleName = new byte[((int)256)];
        public long llLastLoginTime;
        public byte bLevel;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Sets the version to 1 and the numeric fields to 0. szRoleName is not touched, so it
        /// keeps its current bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            wVersion = ((ushort)1);
            ullUin = ((ulong)0);
            llLastLoginTime = ((long)0);
            bLevel = ((byte)0);
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
            }
            // Offset where this record starts inside the writer. It is kept so the cut version can
            // be written back into the first two bytes at the end.
            int connectPos = destBuf.getUsedSize();

            ret = destBuf.writeUInt16(wVersion);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeUInt64(ullUin);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Reserves 4 bytes for the name length, which is not known until the string has been
            // written. They are filled at szRoleNameLenPos below.
            int szRoleNameLenPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int beforeszRoleName = destBuf.getUsedSize();
            int szRoleNameLen = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRoleName);
            // Rejects a name with no zero byte in its first 255, because the terminator written
            // next must fit in the 256-byte field.
            if (szRoleNameLen >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szRoleName, szRoleNameLen);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The terminator is written explicitly, so the stored length includes it.
            ret = destBuf.writeUInt8((byte)0);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // Bytes actually spent on the name. For "Ann", 3 characters plus the terminator give
            // 4, which is back-filled into the reserved slot.
            int usedForLengthIndicator = destBuf.getUsedSize() - beforeszRoleName;
            ret = destBuf.writeUInt32((uint)usedForLengthIndicator, szRoleNameLenPos);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt64(llLastLoginTime);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeUInt8(bLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Overwrites the two bytes written from wVersion at connectPos with the normalised
            // cutVer. This is the value unpack and load check first.
            ret = destBuf.writeUInt16((ushort)cutVer, connectPos);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ushort m_cutVer = ((ushort)0);
            // Passing the current offset makes this a peek. The reader does not advance, so the
            // same two bytes are read again as wVersion below.
            ret = srcBuf.readUInt16(ref m_cutVer, srcBuf.getUsedSize());
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Only a version between BASEVERSION and CURRVERSION is accepted, which with both at 1
            // means only 1. A record packed at any other version fails here before any field is
            // changed.
            if(((uint)BASEVERSION)>m_cutVer || m_cutVer > CURRVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
            }
            if (((uint)BASEVERSION)>m_cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
            }

            // The version stored in the record replaces whatever the caller passed in.
            cutVer = m_cutVer;

            ret = srcBuf.readUInt16(ref wVersion);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt64(ref ullUin);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            uint szRoleNameLen = ((uint)0);
            ret = srcBuf.readUInt32(ref szRoleNameLen);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The declared length must fit in both the unread input and the 256-byte field. It
            // must also be at least 1, because even an empty name carries its terminator.
            if (szRoleNameLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szRoleNameLen > szRoleName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > szRoleNameLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly szRoleNameLen bytes into the start of szRoleName.
            ret = srcBuf.readCString(ref szRoleName, (int)szRoleNameLen);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
                
            // The last byte read must be the terminator. A length of 3 over "Ann" fails here.
            if (szRoleName[szRoleNameLen-1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects embedded zeros. "A\0n\0" with length 4 gives cstrlen 1, plus 1 is 2, not 4,
            // so it is refused.
            int strRoleNameLenlens = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRoleName)+1;
            if (szRoleNameLen != strRoleNameLenlens)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }	
            ret = srcBuf.readInt64(ref llLastLoginTime);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt8(ref bLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off before any read. load shares the peek-and-check of
            // the version with unpack but expects a different layout after ullUin.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ushort m_cutVer = ((ushort)0);
            ret = srcBuf.readUInt16(ref m_cutVer, srcBuf.getUsedSize());
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(((uint)BASEVERSION)>m_cutVer || m_cutVer > CURRVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
            }
            if (((uint)BASEVERSION)>m_cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
            }

            cutVer = m_cutVer;

            ret = srcBuf.readUInt16(ref wVersion);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt64(ref ullUin);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // There is no length prefix in this layout. The name is always read as a full 256-byte
            // block, so its terminator and length are not validated here.
            int strRoleNameLen = ((int)256);
            ret = srcBuf.readCString(ref szRoleName, strRoleNameLen);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt64(ref llLastLoginTime);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt8(ref bLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            // As in the growth record, the text comes back even when an error cut the dump short.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUin]", "{0:d}", ullUin);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The name is printed through printString from its zero-terminated bytes, not as a
            // number.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llLastLoginTime]", "{0:d}", llLastLoginTime);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "{0:d}", bLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, because this
        /// record has no size-info field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
