/*
 * Serializes and prints a flat record of two byte fields and two UInt32 fields, with no arrays or
 * strings. pack writes bDrawFlag, dwItemId, bItemType and dwItemNum in that order, and unpack and
 * load read them back in the same order. load differs from unpack only in calling disableEndian on
 * the reader first. The byte-array overloads check the array, wrap it and delegate to the buffer
 * overloads. Each call stops at the first failing read or write and returns its code.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    public class DT_ROULETTE_ITEM : tsf4g_csharp_interface
    {

        /// <summary>
        /// Both version constants are 1, so any cutVer is clamped to 1 and the BASEVERSION check
        /// always passes.
        /// </summary>
        public static readonly UInt32 BASEVERSION=1;
        public static readonly UInt32 CURRVERSION=1;
        public byte bDrawFlag;
        public UInt32 dwItemId;
        public byte bItemType;
        public UInt32 dwItemNum;

        /// <summary>
        /// construct only reports success; field values from earlier use stay in place.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is refused before writing.
        /// buffer and usedSize are updated only when pack succeeds, so on failure usedSize keeps
        /// the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, 
                   int 	size,
                   ref int	usedSize,
                   UInt32	cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, 
                    UInt32	cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or any value above CURRVERSION becomes CURRVERSION; for example, cutVer 3
            // becomes 1. The clamped value is not used for any field choice, since every version
            // writes all four fields.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
   
            // The order bDrawFlag, dwItemId, bItemType, dwItemNum must stay identical in pack,
            // unpack and load. Swapping two fields of different widths would shift every later
            // read.
            iRet = destBuf.writeUInt8(bDrawFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt32(dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt8(bItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = destBuf.writeUInt32(dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }


            return iRet;
        }

        /// <summary>
        /// usedSize is set even when the read fails, so the caller sees how far the reader
        /// advanced. Fields read before a failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer,				
                    int	size,
                    ref int 	usedSize,
                    UInt32	cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
  

        /// <summary>
        /// Reads straight into the fields by reference, so a failure part way through leaves the
        /// object holding a mix of new and old values.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf	srcBuf,
                      UInt32		cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bDrawFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt8(ref bItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;              
            }


            return iRet;              
        }

        /// <summary>
        /// Same checks as unpack's wrapper, and usedSize is likewise set after success or failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[]		buffer,
                   int 		size,
                   ref int 	usedSize,
                   UInt32		cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
  
        /// <summary>
        /// disableEndian is called on the caller's reader before any field is read. That reader is
        /// passed by reference and is not restored afterwards, so later reads through it keep that
        /// setting.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf  srcBuf,
                   UInt32		cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Same field order as pack and unpack, with no count or length fields to check, since
            // all four fields have fixed widths.
            iRet = srcBuf.readUInt8(ref bDrawFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt8(ref bItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }

            iRet = srcBuf.readUInt32(ref dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;              
            }


            return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and hands it back even on failure, so buffer can
        /// hold a partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
                    int 	indent,
                    Char 	separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
    
        public TdrError.ErrorType visualize (ref TdrVisualBuf	destBuf,
                     int 	indent,
                     Char	separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The two byte fields print as two hex digits, so bDrawFlag 1 shows as 0x01. dwItemId
            // and dwItemNum print in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDrawFlag]", "0x{0:x2}", bDrawFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}", dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemType]", "0x{0:x2}", bItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", dwItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }
 

        /// <summary>
        /// After the array checks, the result comes entirely from the reader overload, so this
        /// never yields size information.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
