/*
 * Serializes one request record of eight text fields and six integers to and from byte buffers
 * through the tsf4g_tdr_csharp buffer types, and renders it as labeled text. pack writes each text
 * field as a 4-byte length, its bytes and one closing zero, filling in the length after the text
 * is written; unpack reads that same layout back and rejects lengths that disagree with the data.
 * load instead reads each text field as a fixed 256-byte block with no length prefix, so its
 * layout and pack's are not interchangeable. pack, unpack, load and visualize all walk the fields
 * in one fixed order. Each byte-array or string overload only checks and wraps its argument, then
 * delegates to the matching TdrWriteBuf, TdrReadBuf or TdrVisualBuf overload.
 */
using System;

namespace PKGMETA
{
    /// <summary>
    /// Holds the record as public fields that unpack and load overwrite directly as they go. A
    /// failed unpack or load can therefore leave some fields holding new values and the rest
    /// holding old ones.
    /// </summary>
    public class JSON_QQ_PRESENT_REQ : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and load each first map a cutVer of 0, or one above CURRVERSION, to
        /// CURRVERSION, then reject anything below BASEVERSION. With both constants at 1, the
        /// inputs 0, 1 and 7 all end up as 1, so the too-small error is never returned.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Each sz field is a byte array holding zero-terminated text. pack sends only the bytes
        /// cstrlen counts plus one closing zero, unpack demands exactly that shape, and load fills
        /// all 256 bytes as they are.
        /// </summary>
        public byte[] szOpenid;
        public byte[] szOpenkey;
        public byte[] szPay_token;
        public byte[] szAppid;
        public byte[] szAppkey;
        /// <summary>
        /// Sent as 8 bytes with no prefix, between szAppkey and szSig. Moving it changes the wire
        /// order for pack, unpack and load alike.
        /// </summary>
        public Int64 llTs;
        public byte[] szSig;
        public byte[] szPf;
        public byte[] szPfkey;
        /// <summary>
        /// iZoneid through iPresenttimes close the record as five 4-byte integers, in declaration
        /// order.
        /// </summary>
        public Int32 iZoneid;
        public Int32 iUserPf;
        public Int32 iDiscountid;
        public Int32 iGiftid;
        public Int32 iPresenttimes;

        /// <summary>
        /// Allocates 256 zeroed bytes per text field. unpack takes its upper bound from each
        /// array's current length, so replacing an array with a shorter one lowers the length
        /// unpack accepts for that field. pack's limit stays at 255 text bytes.
        /// </summary>
        public JSON_QQ_PRESENT_REQ()
        {
            szOpenid = new byte[256];
            szOpenkey = new byte[256];
            szPay_token = new byte[256];
            szAppid = new byte[256];
            szAppkey = new byte[256];
            szSig = new byte[256];
            szPf = new byte[256];
            szPfkey = new byte[256];
        }

        /// <summary>
        /// Returns the no-error code without touching any field, so the arrays the constructor
        /// allocates are the only setup.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// Wraps the first size bytes of buffer in a TdrWriteBuf and packs into it. buffer and
        /// usedSize are reassigned only when packing succeeds; on any error both keep what the
        /// caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, so the write buffer
            // never spans bytes the array lacks. A size of 0 with a non-empty array still passes
            // this check.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer takes the array the write buffer reports as its start, and usedSize
                // counts every byte appended, length prefixes included.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Appends the fields to destBuf in fixed order and returns the code of the first failing
        /// write or length check. Bytes appended by earlier steps are not removed here, so they
        /// stay in destBuf after an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Records where the 4-byte length goes and reserves it now, because the length is
            // known only after the text and its closing zero are written.
            int refOffszOpenid = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszOpenid = destBuf.getUsedSize();
            // At most 255 text bytes are allowed, so the text plus its closing zero fits in the
            // 256 bytes unpack accepts. A longer value is refused after the prefix has been
            // reserved but before any text is written.
            int szOpenidActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
            if (szOpenidActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Only the counted bytes are written. The closing zero is appended separately next, so
            // the output always ends each string with exactly one zero.
            _error = destBuf.writeCString(szOpenid, szOpenidActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // The stored length counts the text and its closing zero, but not the prefix. For text
            // abc, cstrlen gives 3, four bytes follow the prefix, and 4 is written at the reserved
            // offset, so the field takes 8 bytes in all.
            int refOffszOpenidSize = destBuf.getUsedSize() - begOffszOpenid;
            _error = destBuf.writeUInt32((uint)refOffszOpenidSize, refOffszOpenid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // szOpenkey repeats the same sequence: remember the offset, reserve, check the length,
            // write the text, write the zero, then backfill. The offset must be taken before the
            // reserve, or the backfill would land after the prefix.
            int refOffszOpenkey = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszOpenkey = destBuf.getUsedSize();
            int szOpenkeyActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenkey);
            if (szOpenkeyActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szOpenkey, szOpenkeyActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszOpenkeySize = destBuf.getUsedSize() - begOffszOpenkey;
            _error = destBuf.writeUInt32((uint)refOffszOpenkeySize, refOffszOpenkey);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // An empty szPay_token still costs 5 bytes: a prefix holding 1 and the lone zero.
            int refOffszPay_token = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszPay_token = destBuf.getUsedSize();
            int szPay_tokenActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPay_token);
            if (szPay_tokenActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szPay_token, szPay_tokenActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszPay_tokenSize = destBuf.getUsedSize() - begOffszPay_token;
            _error = destBuf.writeUInt32((uint)refOffszPay_tokenSize, refOffszPay_token);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszAppid = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszAppid = destBuf.getUsedSize();
            int szAppidActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppid);
            if (szAppidActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szAppid, szAppidActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszAppidSize = destBuf.getUsedSize() - begOffszAppid;
            _error = destBuf.writeUInt32((uint)refOffszAppidSize, refOffszAppid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // szAppkey's record, backfill included, is finished before llTs, because llTs is
            // appended at the current end while the backfill targets a remembered offset.
            int refOffszAppkey = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszAppkey = destBuf.getUsedSize();
            int szAppkeyActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppkey);
            if (szAppkeyActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szAppkey, szAppkeyActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszAppkeySize = destBuf.getUsedSize() - begOffszAppkey;
            _error = destBuf.writeUInt32((uint)refOffszAppkeySize, refOffszAppkey);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // llTs goes out as a raw 8 bytes right after szAppkey's record, with no prefix; unpack
            // and load read it at the same point.
            _error = destBuf.writeInt64(llTs);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // The three strings after llTs use the same prefixed layout as the first five.
            int refOffszSig = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszSig = destBuf.getUsedSize();
            int szSigActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSig);
            if (szSigActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szSig, szSigActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszSigSize = destBuf.getUsedSize() - begOffszSig;
            _error = destBuf.writeUInt32((uint)refOffszSigSize, refOffszSig);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszPf = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszPf = destBuf.getUsedSize();
            int szPfActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPf);
            if (szPfActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szPf, szPfActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszPfSize = destBuf.getUsedSize() - begOffszPf;
            _error = destBuf.writeUInt32((uint)refOffszPfSize, refOffszPf);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // szPfkey is the last prefixed string; everything after it has a fixed width.
            int refOffszPfkey = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int begOffszPfkey = destBuf.getUsedSize();
            int szPfkeyActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPfkey);
            if (szPfkeyActualSize >= 256)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _error = destBuf.writeCString(szPfkey, szPfkeyActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 写入空字符
            _error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int refOffszPfkeySize = destBuf.getUsedSize() - begOffszPfkey;
            _error = destBuf.writeUInt32((uint)refOffszPfkeySize, refOffszPfkey);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Five 4-byte integers end the record. With every string empty the record is 8×5 + 8 +
            // 20 = 68 bytes; with every string at 255 characters it is 8×260 + 28 = 2108 bytes.
            _error = destBuf.writeInt32(iZoneid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iUserPf);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iDiscountid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iGiftid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iPresenttimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Reached only when every write succeeded, so this is the no-error code.
            return _error;
        }

        /// <summary>
        /// Unlike pack's wrapper, this sets usedSize whether or not unpack succeeds, so after an
        /// error it gives the read buffer's used count at the point of failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fields in pack's order straight into this object's arrays and integers,
        /// stopping at the first failure. Each text field goes through the same checks. The prefix
        /// must fit in the remaining input and in the field's array, and it must be at least 1.
        /// After the read, the last byte must be zero, and it must be the first zero.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The prefix is the byte count of the text plus its closing zero, as pack backfilled
            // it.
            uint szOpenidSize = 0;
            _error = srcBuf.readUInt32(ref szOpenidSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Checked before any text is read, so a truncated input fails here rather than partway
            // through a copy.
            if (szOpenidSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Bounded by the array's length, which is 256 after construction. A prefix of 257 is
            // refused even when the input holds that many bytes.
            if ((int)szOpenidSize > szOpenid.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A zero prefix is refused because the closing zero needs at least one byte. Without
            // this check, the uint index szOpenidSize - 1 used below would wrap around.
            if ((1/* 空字符结尾 */) > szOpenidSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // The text is copied into szOpenid itself, so the field is already overwritten when
            // the checks that follow run.
            _error = srcBuf.readCString(ref szOpenid, (int)szOpenidSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szOpenid[szOpenidSize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero must be the last byte read. A prefix of 4 with bytes 61 62 63 00
            // gives cstrlen 3, and 3 + 1 = 4 passes. With 61 00 63 00, cstrlen gives 1, and 1 + 1
            // = 2 fails as a conflict.
            int szOpenidActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
            if (szOpenidSize != szOpenidActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szOpenkey goes through the same prefix, bounds, minimum, read and terminator checks.
            // A failure here leaves szOpenid already holding its new value.
            uint szOpenkeySize = 0;
            _error = srcBuf.readUInt32(ref szOpenkeySize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szOpenkeySize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szOpenkeySize > szOpenkey.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szOpenkeySize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szOpenkey, (int)szOpenkeySize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szOpenkey[szOpenkeySize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szOpenkeyActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenkey) + 1;
            if (szOpenkeySize != szOpenkeyActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint szPay_tokenSize = 0;
            _error = srcBuf.readUInt32(ref szPay_tokenSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szPay_tokenSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szPay_tokenSize > szPay_token.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szPay_tokenSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szPay_token, (int)szPay_tokenSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szPay_token[szPay_tokenSize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szPay_tokenActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPay_token) + 1;
            if (szPay_tokenSize != szPay_tokenActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint szAppidSize = 0;
            _error = srcBuf.readUInt32(ref szAppidSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szAppidSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szAppidSize > szAppid.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szAppidSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szAppid, (int)szAppidSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szAppid[szAppidSize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szAppidActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppid) + 1;
            if (szAppidSize != szAppidActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szAppkey is the last string read before llTs.
            uint szAppkeySize = 0;
            _error = srcBuf.readUInt32(ref szAppkeySize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szAppkeySize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szAppkeySize > szAppkey.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szAppkeySize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szAppkey, (int)szAppkeySize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szAppkey[szAppkeySize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szAppkeyActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAppkey) + 1;
            if (szAppkeySize != szAppkeyActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // llTs sits between szAppkey and szSig, as in pack, and is read as 8 bytes with no
            // check beyond the read result.
            _error = srcBuf.readInt64(ref llTs);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // szSig, szPf and szPfkey repeat the same string checks after llTs.
            uint szSigSize = 0;
            _error = srcBuf.readUInt32(ref szSigSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szSigSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szSigSize > szSig.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szSigSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szSig, (int)szSigSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szSig[szSigSize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szSigActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSig) + 1;
            if (szSigSize != szSigActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint szPfSize = 0;
            _error = srcBuf.readUInt32(ref szPfSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szPfSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szPfSize > szPf.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szPfSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szPf, (int)szPfSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szPf[szPfSize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szPfActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPf) + 1;
            if (szPfSize != szPfActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint szPfkeySize = 0;
            _error = srcBuf.readUInt32(ref szPfkeySize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            if (szPfkeySize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szPfkeySize > szPfkey.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1/* 空字符结尾 */) > szPfkeySize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _error = srcBuf.readCString(ref szPfkey, (int)szPfkeySize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // 读取出来的最后一个字符必须是空字符
            if (szPfkey[szPfkeySize - 1] != '\0')
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szPfkeyActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPfkey) + 1;
            if (szPfkeySize != szPfkeyActualSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The five Int32 fields are read last, in declaration order. A short input fails at
            // the first one that does not fit, and the earlier fields are already overwritten by
            // then.
            _error = srcBuf.readInt32(ref iZoneid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iUserPf);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iDiscountid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iGiftid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iPresenttimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Reached only when every read and check succeeded.
            return _error;
        }

        /// <summary>
        /// Applies the same parameter checks as unpack's wrapper and likewise sets usedSize even
        /// when load fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed-width layout: eight 256-byte text blocks, llTs and five Int32 values in
        /// pack's field order, 8×256 + 8 + 20 = 2076 bytes in all. The text gets no length prefix,
        /// zero-terminator or content check, so each field receives all 256 bytes as they stand.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the caller's read buffer before any field is read and is
            // not reversed afterwards, so later reads on the same srcBuf keep that setting.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The read count is the full block size, not the text length, so a short string is
            // taken whole, together with any bytes after its zero.
            int szOpenidActualSize = 256;

            _error = srcBuf.readCString(ref szOpenid, szOpenidActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szOpenkeyActualSize = 256;

            _error = srcBuf.readCString(ref szOpenkey, szOpenkeyActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szPay_tokenActualSize = 256;

            _error = srcBuf.readCString(ref szPay_token, szPay_tokenActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szAppidActualSize = 256;

            _error = srcBuf.readCString(ref szAppid, szAppidActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szAppkeyActualSize = 256;

            _error = srcBuf.readCString(ref szAppkey, szAppkeyActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // llTs follows the fifth 256-byte block, at offset 5×256 = 1280 from the start of the
            // record.
            _error = srcBuf.readInt64(ref llTs);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szSigActualSize = 256;

            // szSig starts at offset 1288, szPf at 1544 and szPfkey at 1800.
            _error = srcBuf.readCString(ref szSig, szSigActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szPfActualSize = 256;

            _error = srcBuf.readCString(ref szPf, szPfActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            int szPfkeyActualSize = 256;

            _error = srcBuf.readCString(ref szPfkey, szPfkeyActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // The integers start at offset 2056 and end the record at 2076.
            _error = srcBuf.readInt32(ref iZoneid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iUserPf);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iDiscountid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iGiftid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iPresenttimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it, and assigns its text to buffer whatever the
        /// result, so buffer is replaced even when a field fails to print.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Emits one entry per field in pack's order, each labeled with the field name in brackets,
        /// and passes indent and separator through unchanged. The first failing print stops the
        /// remaining fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            // Text fields go to printString as raw arrays, so how bytes after the first zero are
            // shown depends on that helper.
            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenkey]", szOpenkey);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPay_token]", szPay_token);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppid]", szAppid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppkey]", szAppkey);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Integers use printVariable with the {0:d} format, which gives plain decimal digits,
            // with a minus sign for negative values.
            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTs]", "{0:d}", llTs);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSig]", szSig);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPfkey]", szPfkey);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iZoneid]", "{0:d}", iZoneid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserPf]", "{0:d}", iUserPf);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiscountid]", "{0:d}", iDiscountid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiftid]", "{0:d}", iGiftid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPresenttimes]", "{0:d}", iPresenttimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Rejects an empty array or a size past its end, then wraps the buffer. The outcome
        /// depends only on the overload below, whatever the bytes hold.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo and srcBuf as the
        /// caller passed them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
