/*
 * Serializes a request holding one byte, `bLotteryType`. `pack` writes it as a single `UInt8`, and
 * both `unpack` and `load` read that single byte back, so packed data always occupies exactly one
 * byte on success. The byte-array overloads check the caller's array and size, wrap it in a TDR
 * buffer and delegate, while `visualize` renders the value as hex. No constructor is declared,
 * because the field defaults to 0.
 */
namespace PKGMETA
{
    using tsf4g_tdr_csharp;


    public class CS_PKG_GET_AWARD_LIST_REQ : tsf4g_csharp_interface
    {
        /// <summary>
        /// The only field, so a successful `pack` writes exactly 1 byte.
        /// </summary>
        public byte bLotteryType;

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            return _ret;
        }

        /// <summary>
        /// The caller's `buffer` and `usedSize` are reassigned only when `pack` succeeds. A
        /// successful call reports a `usedSize` of 1.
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
	        
            // A `cutVer` of 0, or one above `CURRVERSION`, is clamped to `CURRVERSION`. With both
            // constants at 1, every input ends as 1 before the base check.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writes the lone byte. A write error, such as no room left in the buffer, is passed
            // straight back.
            _ret = destBuf.writeUInt8(bLotteryType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            return _ret;
        }

        /// <summary>
        /// Sets `usedSize` even on failure: 0 if the byte could not be read, 1 after a successful
        /// read.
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
            // Reads the single byte into the field. The format has no other content, so nothing
            // else is consumed.
            _ret = srcBuf.readUInt8(ref bLotteryType);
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
        /// Apart from turning off endian handling first, this reads the same single byte as
        /// `unpack`. A one-byte value is unaffected by byte order.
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
            _ret = srcBuf.readUInt8(ref bLotteryType);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
        
            return _ret;
        }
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

        /// <summary>
        /// Prints the field as two lowercase hex digits, so a `bLotteryType` of 10 renders as
        /// `0x0a`.
        /// </summary>
        public TdrError.ErrorType visualize (
            ref TdrVisualBuf destBuf,
            int indent,
            char separator
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLotteryType]", "0x{0:x2}", bLotteryType);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
            return _ret;
        }

        /// <summary>
        /// After the array and size checks, this defers to the overload below, which never fills
        /// `sizeInfo`.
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
        /// Always reports `TDR_ERR_HAVE_NOT_SET_SIZEINFO`, and reads nothing from the buffer.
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
