/*
 * Holds a weapon purchase request, iWeaponID and iID as Int32 values, and converts it to and from
 * a byte buffer and to indented text via the TDR interface. The byte-array overloads of pack,
 * unpack, load and getSizeInfo validate the array and size, wrap it in a TDR read or write buffer
 * and call the buffer-based overload. That overload clamps cutVer into the supported range, then
 * handles iWeaponID before iID and stops at the first non-success code. The field order is the
 * wire layout and must match across pack, unpack and load.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
public class CS_PKG_WEAPON_BUY_REQ : tsf4g_csharp_interface
{
    /// <summary>
    /// Public and written directly by unpack and load; a failed read of iID leaves iWeaponID
    /// already replaced.
    /// </summary>
    public int iWeaponID;
    public int iID;

    public CS_PKG_WEAPON_BUY_REQ()
    {
    }

    /// <summary>
    /// Both constants are 1, so the only supported version is 1 and every accepted cutVer is
    /// processed as 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    #region tsf4g_csharp_interface
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for null, zero length, or a size greater
        // than the array length, such as size 10 on an 8-element array.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0)))) {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        // On failure the ref arguments are left as passed in; only a successful pack updates
        // buffer and usedSize.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    } 
 
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Zero means use the current version, and anything newer than CURRVERSION is cut back to
        // it, so cutVer 3 becomes 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        { 
            cutVer = CURRVERSION;
        }

        if (BASEVERSION> cutVer)
        { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(iWeaponID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // iID follows iWeaponID; unpack and load read them in this same order, so change all three
        // together.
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
        // usedSize is assigned whether or not unpack succeeded.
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

        iRet = srcBuf.readInt32( ref iWeaponID);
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
        // This disableEndian call on the reader is the only step that sets load apart from unpack.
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

        iRet = srcBuf.readInt32( ref iWeaponID);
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
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each field prints under its bracketed name with the {0:d} format; a failing print
        // returns at once, skipping later fields.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponID]", "{0:d}", iWeaponID);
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
        // Since the reader overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally,
        // sizeInfo is never set here.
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
