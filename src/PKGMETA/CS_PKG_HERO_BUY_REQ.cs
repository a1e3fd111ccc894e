/*
 * Holds a hero purchase request of two Int32 fields, iHeroID and iID, and moves it between the
 * object, a byte buffer and readable text through the TDR interface. Each byte-array entry point
 * checks the array and size, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the
 * same-named overload that handles the fields. Those overloads normalize cutVer, then process
 * iHeroID before iID and return the first error code they meet. So pack, unpack and load must keep
 * one field order.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
/// <summary>
/// Fields are public and overwritten in place by unpack and load; if the second read fails, iHeroID
/// already holds the new value.
/// </summary>
public class CS_PKG_HERO_BUY_REQ : tsf4g_csharp_interface
{
    public int iHeroID;
    public int iID;

    public CS_PKG_HERO_BUY_REQ()
    {
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    #region tsf4g_csharp_interface
    /// <summary>
    /// There is nothing to initialize, so it reports success and changes no field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects null, an empty array, or a size past the array end; a 4-element array with size
        // 8 fails here before any write.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0)))) {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        // buffer and usedSize are reassigned only on success; after an error the caller's usedSize
        // keeps its prior value.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    } 
 
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION, so 0 and 7 both become 1
        // and 1 stays 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        { 
            cutVer = CURRVERSION;
        }

        // With both version constants at 1, every normalized cutVer is 1 and passes; this check
        // matters only once the constants differ.
        if (BASEVERSION> cutVer)
        { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(iHeroID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0)))) {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // Unlike pack, usedSize is copied from the reader even when unpack returns an error.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    } 
 
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        { 
            cutVer = CURRVERSION;
        }

        if (BASEVERSION> cutVer)
        { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref iHeroID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0)))) {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Apart from this disableEndian call, load reads the same fields in the same order as
        // unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        { 
            cutVer = CURRVERSION;
        }

        if (BASEVERSION> cutVer)
        { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref iHeroID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent ,separator);
        // Whatever text was gathered is returned even when the inner visualize stopped on an
        // error.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", iHeroID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }
        

        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0)))) {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        // The reader overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
        // alone, so that code is the result once the buffer checks pass.
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    #endregion
} 
}
