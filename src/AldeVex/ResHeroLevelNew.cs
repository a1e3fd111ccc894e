/*
 * Holds one hero level record made only of fixed-width numbers, converts it to and from a binary
 * buffer, and renders it as readable text. load, pack and unpack all use the same field order:
 * iID, iLevel, iHeroID, dwGold, dwHP, dwAD, dwDF, then dEnergyLoss. There are no strings and no
 * length prefixes, so every record takes the same number of bytes whatever its values. load
 * differs from unpack only in calling disableEndian on the source buffer first. The byte-array
 * overloads check the caller's array and delegate to the buffer overloads, and every method
 * returns the first error code it meets.
 */
namespace AldeVex
{
    using System;
    using tsf4g_tdr_csharp;

    [Serializable]
    public class ResHeroLevelNew : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so after normalisation any cutVer, including 0 and values above 1,
        /// becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Declaration order does not set the layout. dEnergyLoss is declared first but read and
        /// written last, after the seven integer fields.
        /// </summary>
        public double dEnergyLoss;
        public uint dwAD;
        public uint dwDF;
        public uint dwGold;
        public uint dwHP;
        public int iHeroID;
        public int iID;
        public int iLevel;

        /// <summary>
        /// Reports success without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_no_error;
        }

        /// <summary>
        /// Rejects an empty array or an oversized size, otherwise returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the other overload; sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.getSizeInfo(srcBuf, ref sizeInfo);
            return type;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is assigned from the read buffer whether or not the inner load succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is the only step that load has and unpack lacks. Both then read the same
            // fields in the same order.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0)
            {
                cutVer = CURRVERSION;
            }
            if (CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The read order must match pack and unpack exactly. Fields read before a failing step
            // keep their new values.
            tdr_no_error = srcBuf.readInt32(ref this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iLevel);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwGold);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readDouble(ref this.dEnergyLoss);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// buffer and usedSize are reassigned here only when packing succeeded.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            if (type == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return type;
        }

        /// <summary>
        /// After cutVer is normalised, all eight fields are written in layout order with no
        /// conditional parts.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0)
            {
                cutVer = CURRVERSION;
            }
            if (CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdr_no_error = destBuf.writeInt32(this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeInt32(this.iLevel);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeInt32(this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwGold);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeDouble(this.dEnergyLoss);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Same argument checks as pack; usedSize is assigned even when unpack returns an error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads in place, so an error part-way leaves the earlier fields updated and the later
        /// ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0)
            {
                cutVer = CURRVERSION;
            }
            if (CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iLevel);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwGold);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readDouble(ref this.dEnergyLoss);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// buffer receives the collected text even when an error code is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Prints one bracket-labelled entry per field in layout order and stops at the first
        /// failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", new object[] { this.iID });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] { this.iLevel });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", new object[] { this.iHeroID });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGold]", "{0:d}", new object[] { this.dwGold });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHP]", "{0:d}", new object[] { this.dwHP });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAD]", "{0:d}", new object[] { this.dwAD });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDF]", "{0:d}", new object[] { this.dwDF });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // The double uses the general {0:g} format, while every integer field uses {0:d}.
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dEnergyLoss]", "{0:g}", new object[] { this.dEnergyLoss });
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }
    }
}
