/*
 * Holds a weapon purchase response made of a result code, a nested DT_WEAPON, and the gold, bag
 * count, diamond and dwViewLevel values. It converts the response to and from a byte buffer and to
 * indented text via the TDR interface. Byte-array overloads validate the array and size, wrap it
 * in a TDR buffer and delegate to the buffer overloads. Those overloads clamp cutVer, then process
 * iRet, stWeapon, dwCurGold, iCurPlayerBagNum, dwCurDiamond and dwViewLevel in that order.
 * stWeapon gets the same buffer and cutVer, so its data sits between iRet and dwCurGold, and the
 * first non-success code ends each method.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
/// <summary>
/// The field named iRet shares its name with the local error code in every method, so this.iRet is
/// the response value and a bare iRet is the TDR status.
/// </summary>
public class SC_PKG_WEAPON_BUY_RSP : tsf4g_csharp_interface
{
    public int iRet;
    /// <summary>
    /// Created in the constructor so pack, unpack, load and visualize can call into it directly; a
    /// null stWeapon would make those calls throw NullReferenceException.
    /// </summary>
    public DT_WEAPON stWeapon;
    /// <summary>
    /// Written and read with the UInt32 calls, as are dwCurDiamond and dwViewLevel, while iRet and
    /// iCurPlayerBagNum use the Int32 calls; changing a field's type means changing its calls in
    /// pack, unpack and load.
    /// </summary>
    public uint dwCurGold;
    public int iCurPlayerBagNum;
    public uint dwCurDiamond;
    public uint dwViewLevel;

    public SC_PKG_WEAPON_BUY_RSP()
    {
            stWeapon = new DT_WEAPON();
    }

    /// <summary>
    /// Both version constants are 1, so every cutVer that passes the checks is processed as 1,
    /// including the one handed to stWeapon.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    #region tsf4g_csharp_interface
    /// <summary>
    /// Reports success without touching any field, including stWeapon.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Null, empty, or a size larger than the array returns TDR_ERR_INVALID_BUFFER_PARAMETER
        // before a write buffer is made.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0)))) {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        // Only a successful pack updates buffer and usedSize.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    } 
 
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0 or above CURRVERSION becomes CURRVERSION, so 0 and 9 both become 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        { 
            cutVer = CURRVERSION;
        }

        if (BASEVERSION> cutVer)
        { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // this.iRet writes the response field; the bare iRet on the left receives the TDR status.
        iRet = destBuf.writeInt32(this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nested weapon writes into the same buffer with the normalized cutVer; if it fails,
        // the fields after it are not written.
        iRet = this.stWeapon.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwCurGold);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iCurPlayerBagNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwCurDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwViewLevel);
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
        // usedSize is reported from the reader even when unpack failed partway.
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

        // Reads into the field through this.iRet while the local iRet keeps the status; a failure
        // after this step leaves this.iRet and any earlier fields already overwritten.
        iRet = srcBuf.readInt32( ref this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = this.stWeapon.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32( ref dwCurGold);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iCurPlayerBagNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32( ref dwCurDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32( ref dwViewLevel);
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
        // Besides this disableEndian call, load reads the same layout as unpack.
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

        iRet = srcBuf.readInt32( ref this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nested weapon is read through its own load, not unpack, matching this method's path.
        iRet = this.stWeapon.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32( ref dwCurGold);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iCurPlayerBagNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32( ref dwCurDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32( ref dwViewLevel);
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
        // The visual text is handed back even if visualize returned an error partway.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }

        // Prints only the [stWeapon] label; the weapon's own fields come from the nested visualize
        // that follows.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWeapon]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }

        // A negative indent is passed through unchanged; otherwise the nested weapon is indented
        // one level deeper, so indent 2 gives 3 and indent -1 stays -1.
        if (0 > indent)
        {
           iRet = this.stWeapon.visualize(ref destBuf, indent ,separator);
        } else
        {
           iRet = this.stWeapon.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurPlayerBagNum]", "{0:d}", iCurPlayerBagNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        { 
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwViewLevel]", "{0:d}", dwViewLevel);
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
        // The reader overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so no size is produced
        // from the buffer.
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
