/*
 * Defines four message types that each copy a fixed, ordered list of 32-bit integer fields to and
 * from a TDR byte buffer and render those fields as text. Each type has the same method set: pack
 * writes the fields, while unpack and load read them back in the same order. visualize prints the
 * fields one per call, and getSizeInfo reports that no size information is set. The byte[]
 * overloads check the buffer and wrap it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, then hand
 * off to the buffer overload, which holds the field logic. Every step stops at the first nonzero
 * error code and returns it unchanged.
 */
using System;

namespace PKGMETA
{
    /// <summary>
    /// Carries one unsigned field, dwMailId, through the shared pack/unpack/load/visualize set. Its
    /// packed form is that single 32-bit value and nothing else.
    /// </summary>
    public class SC_PKG_MAIL_SEND_CTO_RSP : tsf4g_csharp_interface
    {
        public uint dwMailId;

        /// <summary>
        /// Both versions are 1, so the cutVer clamp in pack, unpack and load always settles on 1.
        /// The TDR_ERR_CUTVER_TOO_SMALL branch therefore cannot be taken while these values stay
        /// equal.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without assigning dwMailId, so the field keeps whatever value it
        /// already held.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            
    
            return ret;
        }
        
        /// <summary>
        /// Entry point for packing into a plain array; the field writing itself happens in the
        /// TdrWriteBuf overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array. For example,
            // an 8-element array with size 16 fails here before any buffer object is built.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The caller's array is wrapped with size as the write limit, so size, not the array
            // length, bounds how much pack may write.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
            // buffer and usedSize are only written back on success. After a failed pack, usedSize
            // still holds the caller's original value.
            if (ret == 0)
            {
                // The caller's reference is replaced by the one the write buffer returns, so
                // callers should read the packed bytes from buffer after this call rather than
                // from a copy made beforehand.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        /// <summary>
        /// Writes the fields in declaration order into an existing write buffer. unpack and load
        /// must read them in this same order for the bytes to round-trip.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            // cutVer 0 means "use the current version", and anything above CURRVERSION is lowered
            // to it. For example, 0 becomes 1, 5 becomes 1, and 1 stays 1. After this step cutVer
            // is not consulted again.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // dwMailId is written as an unsigned 32-bit value. Any field added later has to be
            // written after it and read after it in unpack and load.
            ret =  destBuf.writeUInt32(dwMailId);
            
            if(ret  != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// Same buffer checks as pack. usedSize is set even when the inner unpack fails, so on
        /// error it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads dwMailId back from a read buffer using the same clamp and field order as pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            ret = srcBuf.readUInt32( ref dwMailId);
            
            if (ret != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// Validates and wraps the array exactly as unpack does, but routes to load instead. Like
        /// unpack, it reports usedSize whatever the result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Apart from the first call, this runs the same steps as unpack: clamp cutVer, then read
        /// dwMailId.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This changes srcBuf's setting before any read. Because srcBuf is passed by ref, the
            // change stays on the caller's buffer variable after load returns.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readUInt32( ref dwMailId);
            
            if (ret != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// Builds a fresh TdrVisualBuf for each call. The text is assigned to buffer even when
        /// printing fails, so on error the caller receives whatever was printed up to that point.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        /// <summary>
        /// Appends one labelled line per field to destBuf, using the given indent and separator.
        /// Output stops at the first printVariable failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            // The "{0:d}" format prints dwMailId as a plain decimal integer, for example 42 as
            // "42".
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMailId]","{0:d}", dwMailId);
            
            if (ret != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// Checks the array and wraps it, but the overload it calls never reads from the buffer.
        /// The result is therefore the same for any array that passes this check.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so the caller's
        /// value comes back unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

namespace PKGMETA
{
    /// <summary>
    /// Carries one signed field, iRet, using the same method layout as the unsigned single-field
    /// type above. Its packed form is one 32-bit value.
    /// </summary>
    public class SC_PKG_MAIL_SEND_CFROM_RSP : tsf4g_csharp_interface
    {
        public Int32 iRet;

        public static readonly uint BASEVERSION = 1;
	    /// <summary>
	    /// With BASEVERSION and CURRVERSION both 1, every accepted cutVer collapses to 1.
	    /// </summary>
	    public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Leaves iRet untouched and reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            
    
            return ret;
        }
        
        /// <summary>
        /// Writes iRet into the caller's array. It fails before building a buffer if the array is
        /// null, empty, or shorter than size.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
            // On any nonzero result, buffer and usedSize are left exactly as the caller passed
            // them.
            if (ret == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        /// <summary>
        /// Shares the clamp-then-write sequence used by every type in this namespace, with a single
        /// field here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // writeInt32 is used rather than writeUInt32, so negative values survive a round trip.
            // For example, -1 packs and later reads back as -1 rather than as a large unsigned
            // number.
            ret =  destBuf.writeInt32(iRet);
            
            if(ret  != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// usedSize reflects the read position even after a failed unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads iRet back with readInt32, matching the signed write in pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // The value is read straight into iRet, so there is no separate step to copy the
            // result onto the object.
            ret = srcBuf.readInt32( ref iRet);
            
            if (ret != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// Same validation as unpack, then dispatches to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Follows unpack step for step after changing srcBuf's setting first, so bytes meant for
        /// one reader should be passed to the matching one.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32( ref iRet);
            
            if (ret != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// The result string is filled from destBuf whether or not printing succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            // "{0:d}" keeps the sign, so an iRet of -3 prints as "-3".
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]","{0:d}", iRet);
            
            if (ret != 0)
            {
                return ret;
            }
    
            return ret;
        }
        
        /// <summary>
        /// The array passes through checks and wrapping only to reach an overload that ignores it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Fixed failure result; sizeInfo is never written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

namespace PKGMETA
{
    /// <summary>
    /// Carries two signed fields, iID then iDiamondNum. Every pack, read and print step handles
    /// them in that order, so the packed form is two consecutive 32-bit values.
    /// </summary>
    public class CS_PKG_BUY_HP_REQ : tsf4g_csharp_interface
    {
        public Int32 iID;
        public Int32 iDiamondNum;

        public static readonly uint BASEVERSION = 1;
	    /// <summary>
	    /// Both constants are 1, so cutVer is always normalized to 1 before the fields are touched.
	    /// </summary>
	    public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Neither iID nor iDiamondNum is reset here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            
    
            return ret;
        }
        
        /// <summary>
        /// Array entry point for packing both fields. Bad buffer parameters are rejected before
        /// anything is written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
            // If the second write fails, the first value may already sit in the buffer, but
            // usedSize is not reported, so the caller cannot tell how much was written.
            if (ret == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        /// <summary>
        /// Writes iID first and iDiamondNum second. Swapping these lines would change the byte
        /// layout that unpack and load expect.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // A failure here returns before iDiamondNum is attempted.
            ret =  destBuf.writeInt32(iID);
            
            if(ret  != 0)
            {
                return ret;
            }


		    // Reached only if iID was written successfully.
		    ret =  destBuf.writeInt32(iDiamondNum);
            
            if(ret  != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// usedSize is assigned after the inner call regardless of its result. For example, a
        /// buffer holding only one complete field fails on iDiamondNum yet still reports how far
        /// the read advanced.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads the two fields in the order pack wrote them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // iID is overwritten as soon as it is read. If the next read fails, the object is left
            // with a new iID and its previous iDiamondNum.
            ret = srcBuf.readInt32( ref iID);
            
            if (ret != 0)
            {
                return ret;
            }
    
    
		    // Reading the second field assumes the first has already advanced srcBuf past its
		    // bytes.
		    ret = srcBuf.readInt32( ref iDiamondNum);
            
            if (ret != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Validates like unpack, then hands off to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Same two reads as unpack, preceded by the buffer setting change.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The change persists on the caller's srcBuf variable, which was passed by ref.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32( ref iID);
            
            if (ret != 0)
            {
                return ret;
            }


		    // As in unpack, a failure here leaves iID already updated.
		    ret = srcBuf.readInt32( ref iDiamondNum);
            
            if (ret != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Returns the accumulated text even when one of the two print calls fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        /// <summary>
        /// Prints iID, then iDiamondNum. If the first print fails, the second line is never
        /// produced.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]","{0:d}", iID);
            
            if (ret != 0)
            {
                return ret;
            }


		    // Printed with the same decimal format and indent as iID, so both lines align.
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamondNum]","{0:d}", iDiamondNum);
            
            if (ret != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Wraps a validated array for an overload that does not inspect it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always reports that size information is not set and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

namespace PKGMETA
{
    /// <summary>
    /// Carries one signed field, iRet, followed by three unsigned fields: dwCurHP, dwCurDiamond and
    /// dwPurchaseTimes. Pack, unpack, load and visualize all handle these four in this exact order,
    /// so the packed form is four consecutive 32-bit values.
    /// </summary>
    public class SC_PKG_BUY_HP_RSP : tsf4g_csharp_interface
    {
        public Int32 iRet;
        public uint dwCurHP;
        public uint dwCurDiamond;
        public uint dwPurchaseTimes;

        public static readonly uint BASEVERSION = 1;
	    /// <summary>
	    /// Equal base and current versions make the cutVer check a normalization only; no value of
	    /// cutVer is rejected.
	    /// </summary>
	    public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Performs no initialization of the four fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            
    
            return ret;
        }
        
        /// <summary>
        /// Packs all four fields into the caller's array after the usual null, empty and size
        /// checks.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
            // A failure on any of the four writes leaves buffer and usedSize as they were.
            if (ret == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        /// <summary>
        /// Writes iRet as signed and the remaining three as unsigned. unpack and load must mirror
        /// both the order and the signedness.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Only this first field is signed. A negative iRet therefore round-trips, while the
            // three fields after it cannot represent negative numbers.
            ret =  destBuf.writeInt32(iRet);
            
            if(ret  != 0)
            {
                return ret;
            }


		    // Each of the remaining writes runs only if every earlier one succeeded.
		    ret =  destBuf.writeUInt32(dwCurHP);
            
            if(ret  != 0)
            {
                return ret;
            }


		    ret =  destBuf.writeUInt32(dwCurDiamond);
            
            if(ret  != 0)
            {
                return ret;
            }


		    ret =  destBuf.writeUInt32(dwPurchaseTimes);
            
            if(ret  != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Unpacks into this object and reports the read position even on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads the four fields back one by one. Each is stored as soon as it is read, so a
        /// failure midway leaves the earlier fields updated and the later ones unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // Signed read, matching writeInt32 in pack.
            ret = srcBuf.readInt32( ref iRet);
            
            if (ret != 0)
            {
                return ret;
            }
    
    
		    // From here on the reads are unsigned, matching the three writeUInt32 calls in pack.
		    ret = srcBuf.readUInt32( ref dwCurHP);
            
            if (ret != 0)
            {
                return ret;
            }
    
    
		    ret = srcBuf.readUInt32( ref dwCurDiamond);
            
            if (ret != 0)
            {
                return ret;
            }
    
    
		    // The last field read; once it succeeds, the whole message has been read.
		    ret = srcBuf.readUInt32( ref dwPurchaseTimes);
            
            if (ret != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Same validation as unpack, routed to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Matches unpack field for field, after the buffer setting change at the start.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied before the version check, so the setting changes even when load returns
            // early.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32( ref iRet);
            
            if (ret != 0)
            {
                return ret;
            }


		    ret = srcBuf.readUInt32( ref dwCurHP);
            
            if (ret != 0)
            {
                return ret;
            }


		    ret = srcBuf.readUInt32( ref dwCurDiamond);
            
            if (ret != 0)
            {
                return ret;
            }


		    ret = srcBuf.readUInt32( ref dwPurchaseTimes);
            
            if (ret != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Assigns the collected text to buffer regardless of the returned code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        /// <summary>
        /// Prints the four fields in packing order, one printVariable call each, and stops at the
        /// first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]","{0:d}", iRet);
            
            if (ret != 0)
            {
                return ret;
            }


		    // Unsigned fields also use "{0:d}", so a dwCurHP of 4000000000 prints as that full
		    // decimal number rather than as a negative value.
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurHP]","{0:d}", dwCurHP);
            
            if (ret != 0)
            {
                return ret;
            }


		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]","{0:d}", dwCurDiamond);
            
            if (ret != 0)
            {
                return ret;
            }


		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPurchaseTimes]","{0:d}", dwPurchaseTimes);
            
            if (ret != 0)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Checks and wraps the array, then defers to an overload that ignores its contents.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo, regardless of
        /// the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
