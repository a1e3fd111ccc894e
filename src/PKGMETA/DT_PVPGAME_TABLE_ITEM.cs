/*
 * Carries two byte-array strings and a score. pack writes each string as a 4-byte length followed
 * by the string bytes and a terminating zero byte, and that length counts the zero. pack reserves
 * the length slot, writes the string, then goes back and fills the slot with the measured size.
 * unpack reads the length and checks it against the remaining input, the 256-byte field and the
 * string's own terminator before accepting it. load instead reads each string as a fixed 256-byte
 * block with no length prefix, so the layout it expects differs from the one pack writes.
 * visualize and getSizeInfo follow the same pattern as the other records.
 */
namespace PKGMETA
{
    using System;
    using tsf4g_tdr_csharp;

    public class DT_PVPGAME_TABLE_ITEM : tsf4g_csharp_interface
    {
        /// <summary>
        /// A 256-byte buffer holding a zero-terminated string. pack accepts a cstrlen of at most
        /// 255 so the terminator still fits, and unpack and load read into this same array in
        /// place.
        /// </summary>
        public byte[] szAccName;
        public byte[] szPic;
        public UInt32 dwScore;

        public DT_PVPGAME_TABLE_ITEM()
        {
            // Both arrays must stay 256 bytes long: pack and load use the literal 256, while
            // unpack bounds its reads by the array's actual length.
            this.szAccName = new byte[256];
            this.szPic = new byte[256];
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            return _error_code;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond its length. buffer and usedSize are
        /// updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer
        )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error_code = this.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == _error_code)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error_code;
        }

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            UInt32 cutVer
        )
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Remembers where the 4-byte length goes and reserves it now, because the length is
            // known only after the string has been written.
            int tagPos0 = destBuf.getUsedSize();

            _error_code = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            int iEndPos;

            iEndPos = destBuf.getUsedSize();

            // A cstrlen of 256 or more is refused with TDR_ERR_STR_LEN_TOO_BIG before anything is
            // written for the string, so the string plus its zero byte always fits the 256-byte
            // field on the reading side.
            int str_len = TdrTypeUtil.cstrlen(szAccName);

            if (str_len >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error_code = destBuf.writeCString(szAccName, str_len);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            // The explicit zero byte is part of the counted length, so the value stored for a
            // 3-byte string such as abc is 4.
            _error_code = destBuf.writeUInt8(0);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            // Measured from iEndPos, just after the reserved slot, so the stored length excludes
            // the 4 length bytes themselves; writeUInt32 with tagPos0 then fills that slot.
            int length0 = destBuf.getUsedSize() - iEndPos;

            _error_code = destBuf.writeUInt32((UInt32)length0, tagPos0);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            // Same reserve, write and patch sequence for szPic. For example, szAccName abc and an
            // empty szPic give 4 + 4, then 4 + 1, then 4 for dwScore: 17 bytes in all.
            int tagPos1 = destBuf.getUsedSize();

            _error_code = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            int iEndPos1;

            iEndPos1 = destBuf.getUsedSize();

            int str_len1 = TdrTypeUtil.cstrlen(szPic);

            if (str_len1 >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error_code = destBuf.writeCString(szPic, str_len1);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = destBuf.writeUInt8(0);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            int length1 = destBuf.getUsedSize() - iEndPos1;

            _error_code = destBuf.writeUInt32((UInt32)length1, tagPos1);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = destBuf.writeUInt32(dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        /// <summary>
        /// usedSize is set even on failure, reporting the bytes consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer
        )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error_code = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error_code;
        }

        /// <summary>
        /// Each string is checked both before and after it is read. Any failure returns at once and
        /// may leave a partly overwritten field.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            UInt32 cutVer
        )
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            UInt32 stSzAccName;

            stSzAccName = 0;

            _error_code = srcBuf.readUInt32(ref stSzAccName);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            // The declared length must fit in the unread input and in the array, and it must be at
            // least 1, since even an empty string carries its zero byte.
            if (stSzAccName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)stSzAccName > this.szAccName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > stSzAccName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error_code = srcBuf.readCString(ref this.szAccName, (int)stSzAccName);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            // The byte at index length minus 1 must be the terminator; a length of 3 over the
            // bytes a, b, c fails here.
            if (0 != this.szAccName[(int)stSzAccName - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Rejects a zero earlier inside the declared span: a length of 4 over a, b, 0, 0 gives
            // cstrlen 2 + 1 = 3, which does not match, and returns TDR_ERR_STR_LEN_CONFLICT.
            int length0 = TdrTypeUtil.cstrlen(this.szAccName) + 1;

            if (stSzAccName != length0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szPic goes through the identical checks, with the upper bound taken from its own
            // array length.
            UInt32 stSzPic;

            stSzPic = 0;

            _error_code = srcBuf.readUInt32(ref stSzPic);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            if (stSzPic > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)stSzPic > this.szPic.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > stSzPic)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error_code = srcBuf.readCString(ref this.szPic, (int)stSzPic);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            if (0 != this.szPic[(int)stSzPic - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int length1 = TdrTypeUtil.cstrlen(this.szPic) + 1;

            if (stSzPic != length1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            _error_code = srcBuf.readUInt32(ref dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer
        )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error_code = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return _error_code;
        }

        /// <summary>
        /// Reads each string as a block of iCount bytes with no length prefix and no terminator
        /// check, then reads dwScore. The 256 here must match the array sizes set in the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            UInt32 cutVer
        )
        {
            srcBuf.disableEndian();

            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            int iCount0 = 256;

            _error_code = srcBuf.readCString(ref this.szAccName, iCount0);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            int iCount1 = 256;

            _error_code = srcBuf.readCString(ref this.szPic, iCount1);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        public TdrError.ErrorType visualize(
            ref String buffer,
            int indent,
            char separator
        )
        {
            TdrVisualBuf dest = new TdrVisualBuf();

            TdrError.ErrorType error_code = this.visualize(ref dest, indent, separator);

            buffer = dest.getVisualBuf();

            return error_code;
        }

        /// <summary>
        /// Prints both strings through TdrBufUtil.printString, which receives the whole 256-byte
        /// arrays, then prints dwScore in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator
        )
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            _error_code = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccName]", szAccName);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPic]", szPic);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        /// <summary>
        /// Validates the array and delegates to the overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref UInt32 sizeInfo
        )
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error_code = this.getSizeInfo(srcBuf, ref sizeInfo);

            return error_code;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref UInt32 sizeInfo
        )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
