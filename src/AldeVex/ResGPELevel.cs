/*
 * Holds five 32-bit integers and moves them between this object and TDR buffers, or renders them
 * as labelled text. The byte-array overloads of pack, unpack and load check the array, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads clamp the cut
 * version, then write or read the fields in one fixed order: iID, iType, iLevel, iNextLevelID,
 * iDamagePoint. load matches unpack except that it first calls disableEndian on the read buffer,
 * and visualize prints the same fields in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using tsf4g_tdr_csharp;
namespace AldeVex
{
    public  class ResGPELevel : tsf4g_csharp_interface 
    {
        /// <summary>
        /// The cut version is clamped against these two values: 0 or anything above CURRVERSION
        /// becomes CURRVERSION, and anything below BASEVERSION is rejected. With both set to 1,
        /// every cutVer ends up as 1 (for example 0 gives 1 and 5 gives 1).
        /// </summary>
        public static readonly uint BASEVERSION= 1;
        public static readonly uint CURRVERSION= 1;
        /// <summary>
        /// Leaves every field as it is and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Each field goes through writeInt32 or readInt32, so a packed record takes 20 bytes.
        /// Changing the field order here does not change the wire order, which is fixed by the call
        /// order in pack, unpack and load.
        /// </summary>
        public int iID;
        public int iType;
        public int iLevel;
        public int iNextLevelID;
        public int iDamagePoint;
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// updated only when packing succeeds, so on any error the caller's values stay as they
        /// were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer ||  0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,  size);
            TdrError.ErrorType iRet=pack(ref destBuf,cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is taken back from the write buffer rather than assumed to be the array
                // passed in.
                buffer=destBuf.getBeginPtr();
                usedSize=destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The same clamping appears in unpack and load, so all three methods accept the same
            // cutVer values.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writing stops at the first failing field and returns that error, but bytes for
            // earlier fields are already in destBuf.
            iRet = destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iNextLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iDamagePoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails, so it reports how far the read
        /// buffer got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer ||  0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,  size);
            TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads must follow the same field order as pack, or values land in the wrong fields.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read goes straight into a field, so a failure partway leaves earlier fields
            // updated and later ones holding their previous values.
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iNextLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDamagePoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer ||  0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,  size);
            TdrError.ErrorType iRet=load(ref srcBuf,cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Same reads as unpack, but disableEndian is called before any of them, so byte order
        /// handling differs from unpack for the same bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iNextLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDamagePoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// buffer is assigned whatever text was produced even if printing fails, so it may hold
        /// only the first few fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf=new TdrVisualBuf();
            TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
            buffer=destBuf.getVisualBuf();
            return iRet;
        }        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with its bracketed name and the format "{0:d}", that is, as a
            // plain decimal integer such as 42 or -7.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextLevelID]", "{0:d}", iNextLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamagePoint]", "{0:d}", iDamagePoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Checks only that the array is non-empty and that size fits in it, then defers to the
        /// buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
        /// byte-array overload also returns this error whenever its array passes the check.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
