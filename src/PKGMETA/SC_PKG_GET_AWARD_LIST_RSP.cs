/*
 * Serializes a response made of three scalar fields followed by a nested `DT_ROULETTE_INFO`.
 * `pack`, `unpack` and `load` handle `iRet` (4 bytes), `bPayType` (1 byte) and `dwPayment` (4
 * bytes) in that order. They then hand the same buffer and clamped `cutVer` to the nested object's
 * own method of the same name, so its bytes start right after those first 9 bytes. The byte-array
 * overloads check the caller's array, wrap it and delegate. `visualize` prints the scalars, then
 * the nested object one indent level deeper.
 */
namespace PKGMETA
{
    using tsf4g_tdr_csharp;


    public class SC_PKG_GET_AWARD_LIST_RSP : tsf4g_csharp_interface
    {
        public int iRet;
        public byte bPayType;
        public uint dwPayment;
        /// <summary>
        /// Created in the constructor and never replaced here. Every pack, unpack, load and
        /// visualize call goes through it, so it must not be set to null.
        /// </summary>
        public DT_ROULETTE_INFO stRouletteItemInfo;

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates the nested object up front, so that reading into it and writing from it can
        /// work on a freshly built instance.
        /// </summary>
        public SC_PKG_GET_AWARD_LIST_RSP()
        {
            stRouletteItemInfo = new DT_ROULETTE_INFO();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            return _ret;
        }

        /// <summary>
        /// Only a successful pack copies the buffer reference and byte count back to the caller. On
        /// failure both stay as they were.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer
        )
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR == _ret )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;            
	        
            // The clamped `cutVer` is also what the nested object receives. A `cutVer` of 0
            // becomes 1 here, so the nested object sees 1, not 0.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The field order written here (`iRet`, `bPayType`, `dwPayment`, nested info) must
            // match `unpack` and `load` exactly. For example, any pack result starts with a 4-byte
            // `iRet`, then 1 byte for `bPayType`, then 4 bytes for `dwPayment`.
            _ret = destBuf.writeInt32(iRet);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            _ret = destBuf.writeUInt8(bPayType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            _ret = destBuf.writeUInt32(dwPayment);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            // The nested object appends its own encoding to the same write buffer, and any error
            // it returns is passed straight up.
            _ret = stRouletteItemInfo.pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            return _ret;
        }

        /// <summary>
        /// `usedSize` is written even on failure, so it shows how many bytes were consumed before
        /// reading stopped.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer
        )
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }


        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads in the same order `pack` wrote. If this fails partway, the fields read so far
            // keep their new values.
            _ret = srcBuf.readInt32(ref iRet);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            _ret = srcBuf.readUInt8(ref bPayType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            _ret = srcBuf.readUInt32(ref dwPayment);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            // The nested object reads from the position just after the 9 scalar bytes, using the
            // same clamped `cutVer`.
            _ret = stRouletteItemInfo.unpack(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            return _ret;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer
        )
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        /// <summary>
        /// Turns off endian handling on the shared read buffer before reading. The nested `load`
        /// then reads from that same buffer, with the setting already changed.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer
        )
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt32(ref iRet);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            _ret = srcBuf.readUInt8(ref bPayType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            _ret = srcBuf.readUInt32(ref dwPayment);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            // Uses the nested object's `load`, not its `unpack`, so the whole message is read the
            // same way.
            _ret = stRouletteItemInfo.load(ref srcBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            return _ret;
        }
        /// <summary>
        /// Returns whatever text was rendered, even if a print step failed partway.
        /// </summary>
        public TdrError.ErrorType visualize (
            ref string buffer,
            int indent,
            char separator
        )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return _ret;
        }

        public TdrError.ErrorType visualize (
            ref TdrVisualBuf destBuf,
            int indent,
            char separator
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// `iRet` and `dwPayment` print in decimal, and `bPayType` as two hex digits. For
			// example, a `bPayType` of 3 prints as `0x03`.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPayType]", "0x{0:x2}", bPayType);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPayment]", "{0:d}", dwPayment);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			// Prints a header line for the nested object before its own fields.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRouletteItemInfo]", true);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			// A negative `indent` is passed down unchanged, while zero or above is raised by one
			// for the nested fields. An `indent` of 0 gives the nested object 1, and -1 stays -1.
			if (0 > indent)
			{
				_ret = stRouletteItemInfo.visualize(ref destBuf, (int)(indent), separator);
			}
			else
			{
				_ret = stRouletteItemInfo.visualize(ref destBuf, (int)(indent + 1), separator);
			}
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
            return _ret;
        }

        /// <summary>
        /// After checking the array length and size, this delegates to the overload below, which
        /// never writes `sizeInfo`.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo
        )
        {
            if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);

            return _ret;
        }

        /// <summary>
        /// Always returns `TDR_ERR_HAVE_NOT_SET_SIZEINFO`, and does not look at the buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo
        ) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
