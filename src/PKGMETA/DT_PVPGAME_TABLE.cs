/*
 * Describes a record made of a one-byte bType followed by exactly two DT_PVPGAME_TABLE_ITEM
 * entries. It serializes the record by writing bType and then passing the same buffer to each
 * entry's own pack, unpack or load. Because the items work on the shared buffer in sequence, their
 * byte layouts sit back to back after bType, with no count or separator. The byte-array overloads
 * follow the same validate, wrap and delegate pattern as DT_PVPGAME_RESULT. visualize prints
 * bType, then an index header and the nested output for each item.
 */
namespace PKGMETA
{
    using System;
    using tsf4g_tdr_csharp;

    public class DT_PVPGAME_TABLE : tsf4g_csharp_interface
    {
        public Byte bType;
        /// <summary>
        /// The constructor allocates this array with two items. pack, unpack and load index slots 0
        /// and 1 without checking length or null, so a shorter array or a null entry makes them
        /// raise IndexOutOfRangeException or NullReferenceException.
        /// </summary>
        public DT_PVPGAME_TABLE_ITEM[] astPlayers;

        public DT_PVPGAME_TABLE()
        {
            // The item count 2 is repeated as a literal in every loop below, so changing the array
            // size here also means changing those loops.
            this.astPlayers = new DT_PVPGAME_TABLE_ITEM[2];

            for (int i = 0; i < 2; i++)
            {
                this.astPlayers[i] = new DT_PVPGAME_TABLE_ITEM();
            }
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            return _error_code;
        }

        /// <summary>
        /// The ref arguments are updated only when the buffer overload returns TDR_NO_ERROR; a
        /// rejected or failed call leaves buffer and usedSize unchanged.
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
        /// Writes bType and then each item into the same destBuf. The cutVer clamped here is what
        /// gets passed down, so the items are encoded at the version chosen in this method.
        /// </summary>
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

            _error_code = destBuf.writeUInt8(bType);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            // An item error ends packing at once, and the bytes already written for bType and
            // earlier items remain in destBuf.
            for (int i0=0; i0<2; ++i0)
            {
                _error_code = this.astPlayers[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
                {
                    return _error_code;
                }
            }

            return _error_code;
        }

        /// <summary>
        /// usedSize is set whatever the result, counting the bytes consumed up to any failure.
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
        /// Mirrors pack: bType, then item 0 and item 1, each read in place into the existing
        /// objects. A failure in item 1 therefore leaves item 0 already overwritten.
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

            _error_code = srcBuf.readUInt8(ref bType);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            for (int i0=0; i0<2; ++i0)
            {
                _error_code = this.astPlayers[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
                {
                    return _error_code;
                }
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
        /// Calls disableEndian on srcBuf and then runs each item's load on that same buffer; each
        /// item's load calls disableEndian on it again.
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

            _error_code = srcBuf.readUInt8(ref bType);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            for (int i0=0; i0<2; ++i0)
            {
                _error_code = this.astPlayers[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
                {
                    return _error_code;
                }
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
        /// For each non-null item, prints an [astPlayers] header carrying the index i0 and then the
        /// item's own fields. A null slot is skipped without output.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator
        )
        {
            TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

            _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);

            if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
            {
                return _error_code;
            }

            for (int i0=0; i0<2; ++i0)
            {
                if (null == astPlayers[i0])
                {
                    continue;
                }

                _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayers]", i0, true);

                if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
                {
                    return _error_code;
                }

                // A negative indent is passed to the item unchanged. Otherwise the item is printed
                // one level deeper, so indent 2 gives the item's fields indent 3.
                if (0 > indent)
                {
                    _error_code = astPlayers[i0].visualize(ref destBuf, indent, separator);
                } else
                {
                    _error_code = astPlayers[i0].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != _error_code)
                {
                    return _error_code;
                }
            }

            return _error_code;
        }

        /// <summary>
        /// Validates the array, then delegates to the overload that always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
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
