/*
 * Holds four numeric fields of one result record and moves them between memory and a flat byte
 * layout through the tsf4g_tdr_csharp buffers. Each byte-array overload of pack, unpack and load
 * checks the array and wraps it in a TdrWriteBuf or TdrReadBuf. It then hands that buffer to the
 * matching buffer overload, which clamps cutVer and writes or reads the fields in one fixed order.
 * Pack, unpack and load must all share that order, so adding or moving a field means changing all
 * of them and visualize together. visualize renders the same fields as text, and getSizeInfo
 * reports that no size field is set.
 */
namespace PKGMETA
{
    using System;
    using tsf4g_tdr_csharp;

    public class DT_PVPGAME_RESULT : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first as a single byte; the other three fields follow as 4-byte unsigned values,
        /// so one record takes 1 + 4 + 4 + 4 = 13 bytes.
        /// </summary>
        public Byte bIsFinished;
        public UInt32 dwScore;
        public UInt32 dwZdl;
        public UInt32 dwUsedTime;

        public DT_PVPGAME_RESULT()
        {
        }

        /// <summary>
        /// Both version bounds are 1, so the cutVer clamping in pack, unpack and load turns every
        /// request into version 1: 0 becomes 1, 7 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Sets nothing and returns TDR_NO_ERROR; the fields keep whatever values they already
        /// hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            return _error_code;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any write. On
        /// success it copies the buffer's start reference back into buffer and the byte count into
        /// usedSize. On any error both ref arguments keep their incoming values, so callers must
        /// test the returned code before using usedSize.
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

        /// <summary>
        /// Writes at the buffer's current position and stops at the first failing write, returning
        /// that code. Bytes already written stay in the buffer, which lets an enclosing record
        /// append this one between its own fields.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            UInt32 cutVer
        )
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            // Zero means use the current version, and a cutVer above CURRVERSION is lowered to it;
            // only after that is the lower bound tested.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error_code = destBuf.writeUInt8(bIsFinished);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = destBuf.writeUInt32(dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = destBuf.writeUInt32(dwZdl);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = destBuf.writeUInt32(dwUsedTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when the inner unpack fails, so it then reports how
        /// many bytes were consumed before the error.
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
        /// Reads the fields back in exactly the order pack wrote them. A short buffer surfaces as
        /// the read call's error, and fields read before the failure keep their new values.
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

            _error_code = srcBuf.readUInt8(ref bIsFinished);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwZdl);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwUsedTime);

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
        /// Same field order as unpack; the only difference is the disableEndian call made on srcBuf
        /// before anything is read.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            UInt32 cutVer
        )
        {
            // Called before the version check, so it takes effect on srcBuf even when this method
            // then returns TDR_ERR_CUTVER_TOO_SMALL.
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

            _error_code = srcBuf.readUInt8(ref bIsFinished);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwZdl);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = srcBuf.readUInt32(ref dwUsedTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it, and hands its text back through buffer even when
        /// an error stopped the output partway.
        /// </summary>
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
        /// Emits one entry per field through TdrBufUtil.printVariable with the given indent and
        /// separator. bIsFinished uses a two-digit hex format, so 1 prints as 0x01, and the 32-bit
        /// fields print in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator
        )
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsFinished]", "0x{0:x2}", bIsFinished);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwZdl]", "{0:d}", dwZdl);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUsedTime]", "{0:d}", dwUsedTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            return _error_code;
        }

        /// <summary>
        /// Validates the array and delegates. The inner overload ignores its input and always
        /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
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
