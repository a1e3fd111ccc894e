/*
 * Two fixed-layout records are turned into bytes and back through the tsf4g_tdr_csharp runtime.
 * pack writes each field to a TdrWriteBuf in declaration order, and unpack reads them back from a
 * TdrReadBuf in that same order. load reads the same fields after calling disableEndian, and for
 * DT_TIME_SHOP_INFO it reads all 16 array slots rather than a counted prefix. visualize appends
 * labelled text for each field to a TdrVisualBuf. Each byte[] overload checks the buffer, wraps
 * it, delegates to the buffer overload and reports the bytes used, while getSizeInfo returns
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO for both types.
 */
namespace PKGMETA
{
    /// <summary>
    /// A record with three 32-bit scalars, a 16-bit count and two parallel 16-slot arrays whose
    /// used length is wItemCnt.
    /// </summary>
    public class DT_TIME_SHOP_INFO:tsf4g_csharp_interface
    {
        public uint      dwUpdateTime;
        public uint      dwFreshTime;
        public uint      dwFreshCnt;
        /// <summary>
        /// Gives the used length of both ItemList and szBuyLog in pack, unpack and visualize, which
        /// reject any value above 16 with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public ushort    wItemCnt;
        public ushort[]  ItemList;
        /// <summary>
        /// A byte array, not text: pack and unpack handle it element by element with the same count
        /// as ItemList.
        /// </summary>
        public byte[]    szBuyLog;

        /// <summary>
        /// Allocates both arrays at 16 slots, which is the bound that the count checks keep loop
        /// indexes within.
        /// </summary>
        public DT_TIME_SHOP_INFO()
        {
            ItemList = new ushort[16];
            szBuyLog = new byte[16];
        }

        /// <summary>
        /// Every serializing method clamps cutVer into the range these two constants define, so
        /// they cap which layout can be requested.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so the defaults come from the
        /// constructor and field initialisers.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        /// <summary>
        /// Rejects a null or empty buffer and a size larger than the array, with size equal to the
        /// length accepted, then packs into at most size bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            // On failure neither buffer nor usedSize is assigned, so the caller keeps its old
            // values even if some bytes were already written.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        }

        /// <summary>
        /// Writes 14 fixed bytes plus 3 bytes per item, so wItemCnt = 3 produces 4+4+4+2+3*2+3*1 =
        /// 23 bytes and the maximum of 16 produces 62.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or anything above CURRVERSION becomes CURRVERSION, so with both
            // constants at 1, a cutVer of 0 or 7 is packed as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are written in this order, and unpack and load read them in exactly this
            // order, so reordering any field here breaks the other side.
            _error = destBuf.writeUInt32(dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = destBuf.writeUInt32(dwFreshTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = destBuf.writeUInt32(dwFreshCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // The count goes into the buffer before the limit check below, so a wItemCnt of 17
            // fails only after these two bytes have been written.
            _error = destBuf.writeUInt16(wItemCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // The check keeps ItemList[i] inside its 16 slots, so an oversized count returns an
            // error code instead of an index exception.
            if (16 < wItemCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for(int i = 0; i < wItemCnt; i++)
            {
                _error = destBuf.writeUInt16(ItemList[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            if (16 < wItemCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // szBuyLog takes its length from wItemCnt, so all of its slots past that count are
            // left out of the packed bytes.
            for(int i = 0; i < wItemCnt; i++)
            {
                _error = destBuf.writeUInt8(szBuyLog[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            return _error;
        }

        /// <summary>
        /// Runs the same buffer checks as pack, then decodes from the first size bytes of the
        /// array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not decoding succeeded, so after a failure it shows
            // how far reading got.
            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        /// <summary>
        /// Mirrors pack: it reads the count first, checks it against 16, then fills only that many
        /// slots of each array, leaving the rest as they were.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref dwFreshTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref dwFreshCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // The count is read straight from the input, so the following check is what stops a
            // value above 16 from indexing past the arrays.
            _error = srcBuf.readUInt16(ref wItemCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            if (16 < wItemCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for(int i = 0; i < wItemCnt; i++)
            {
                _error = srcBuf.readUInt16(ref ItemList[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            if (16 < wItemCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The second array is read only after the whole ItemList prefix, matching the order
            // pack wrote them.
            for(int i = 0; i < wItemCnt; i++)
            {
                _error = srcBuf.readUInt8(ref szBuyLog[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            return _error;
        }

        /// <summary>
        /// Wraps the caller's array like unpack and reports the bytes consumed even when load
        /// fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        /// <summary>
        /// Reads a fixed-size image of 62 bytes whatever wItemCnt holds, unlike unpack, whose
        /// length depends on the count.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on srcBuf before any field is read, so every read below uses
            // the buffer in that mode.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref dwFreshTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = srcBuf.readUInt32(ref dwFreshCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // wItemCnt is stored here but does not bound the array loops that follow, so no limit
            // check is made.
            _error = srcBuf.readUInt16(ref wItemCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // All 16 slots of each array are read, so the 16*2 + 16*1 = 48 array bytes are
            // consumed even when wItemCnt is 0.
            for(int i = 0;i < 16; i++)
            {
                _error = srcBuf.readUInt16(ref ItemList[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            for(int i = 0;i < 16; i++)
            {
                _error = srcBuf.readUInt8(ref szBuyLog[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            return _error;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns buffer from it even when an error
        /// stopped output partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType _error = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return _error;
        }

        /// <summary>
        /// Scalars go through printVariable; each array gets a printArray header, then its wItemCnt
        /// elements, then the separator character.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpdateTime]", "{0:d}", dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreshTime]", "{0:d}", dwFreshTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreshCnt]", "{0:d}", dwFreshCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wItemCnt]", "{0:d}", wItemCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // A count above 16 stops output here, after the scalar lines are already in destBuf.
            if (16 < wItemCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            _error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemList]", wItemCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Each element is preceded by a space, so ItemList values 5 and 7 come out as " 5 7".
            for (int i = 0; i < wItemCnt; i++)
            {
                _error = destBuf.sprintf(" {0:d}", ItemList[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            // The separator is written by hand after the elements because printArray is handed
            // only the header and count.
            _error = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            if (16 < wItemCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            _error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szBuyLog]", wItemCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Elements use two-digit hex with a 0x prefix and no space between them, so bytes 1
            // and 255 come out as "0x010xff".
            for (int i = 0; i < wItemCnt; i++)
            {
                _error = destBuf.sprintf("0x{0:x2}", szBuyLog[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            _error = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Validates and wraps the buffer like the other entry points, then delegates, so a valid
        /// buffer still yields the error from the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);

            return _error;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return _error;
        }
        
    }




    /// <summary>
    /// A smaller record of one 32-bit value and one byte, with the same set of serialization
    /// methods and the same version handling as DT_TIME_SHOP_INFO.
    /// </summary>
    public class DT_CNT_SHOP_INFO:tsf4g_csharp_interface
    {
        public uint      dwUpdateTime;
        /// <summary>
        /// Stored as a single byte, so it holds 0 to 255, and visualize shows it in hex.
        /// </summary>
        public byte      bBuyCnt;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Performs no initialisation, so both fields keep the C# default of zero until set or
        /// unpacked.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        /// <summary>
        /// Assigns buffer and usedSize only when packing succeeds; on success usedSize is 5.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        }

        /// <summary>
        /// Writes dwUpdateTime as 4 bytes and then bBuyCnt as 1 byte, 5 bytes in all, with cutVer
        /// clamped as in the other record.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = destBuf.writeUInt32(dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = destBuf.writeUInt8(bBuyCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Accepts a size up to the array length and decodes from the start of the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            // Set on both success and failure, so a 3-byte input reports how much was consumed
            // before the failed 32-bit read.
            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        /// <summary>
        /// Reads the two fields in pack's order; a failed second read leaves dwUpdateTime already
        /// overwritten.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref bBuyCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Same wrapping and usedSize reporting as unpack, delegating to the load overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _error;
        }

        /// <summary>
        /// Differs from unpack only in calling disableEndian first, since this record has no arrays
        /// whose handling could differ.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt32(ref dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            _error = srcBuf.readUInt8(ref bBuyCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Returns the text gathered in a new TdrVisualBuf along with the error code from the
        /// overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType _error = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return _error;
        }

        /// <summary>
        /// Emits two printVariable lines, stopping at the first error code returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpdateTime]", "{0:d}", dwUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            // Formatted as two hex digits after 0x, so a bBuyCnt of 12 is shown as 0x0c.
            _error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyCnt]", "0x{0:x2}", bBuyCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            return _error;
        }

        /// <summary>
        /// Rejects bad buffer arguments first, then forwards to the overload that reports no size
        /// information.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);

            return _error;
        }

        /// <summary>
        /// Gives the same fixed TDR_ERR_HAVE_NOT_SET_SIZEINFO result as the other record and leaves
        /// sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return _error;
        }
        
    }



    

}
