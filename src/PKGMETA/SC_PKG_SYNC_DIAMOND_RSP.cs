/*
 * Holds a diamond-sync response made of a signed result code followed by an unsigned diamond
 * count, and converts it to and from TDR buffers. The byte[] overloads validate the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those clamp cutVer and then
 * handle both fields in declaration order. pack, unpack and load must keep that same order so the
 * 8 bytes line up. load also switches off the reader's endian handling first. visualize prints
 * both values, and getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;
namespace PKGMETA
{
public class SC_PKG_SYNC_DIAMOND_RSP : tsf4g_csharp_interface
{
    /// <summary>
    /// Signed result code, always first on the wire.
    /// </summary>
    public int iIRet;
    /// <summary>
    /// Unsigned count, always second on the wire.
    /// </summary>
    public uint dwDiamondNum;
    public SC_PKG_SYNC_DIAMOND_RSP()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected up front.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        // The caller's buffer and usedSize change only on success.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // 0, or any value above CURRVERSION, becomes CURRVERSION. With both constants at 1, the
        // too-small error can't occur.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeInt32(this.iIRet);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // Written after iIRet: 4 bytes of result code, then 4 of count, 8 bytes in all.
        iRet = destBuf.writeUInt32(this.dwDiamondNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is reported even when unpacking stops early.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref this.iIRet);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // If this read fails, iIRet has already been replaced by the first read.
        iRet = srcBuf.readUInt32(ref this.dwDiamondNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // The reader's endian handling is switched off before either field is read.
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
        iRet = srcBuf.readInt32(ref this.iIRet);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // Same order as unpack: the count follows the result code.
        iRet = srcBuf.readUInt32(ref this.dwDiamondNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRet]", "{0:d}", this.iIRet);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // {0:d} on a uint prints the full unsigned value, so 4000000000 shows as is and not as a
        // negative number.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondNum]", "{0:d}", this.dwDiamondNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Always returns this error, and srcBuf is not read.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
