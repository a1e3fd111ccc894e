/*
 * Holds a client request that carries a nickname as a fixed 32-byte, zero-terminated byte array,
 * and moves it to and from TDR buffers. The byte[] overloads of pack, unpack and load check the
 * array and wrap it in a TdrWriteBuf or TdrReadBuf. They then hand off to the buffer overloads,
 * which do the work. pack and unpack use a length-prefixed string, while load reads the raw
 * 32-byte field. visualize prints the nickname, and getSizeInfo only reports that no size info is
 * set.
 */
using tsf4g_tdr_csharp;
namespace PKGMETA
{
public class CS_PKG_SET_NICK_REQ : tsf4g_csharp_interface
{
    /// <summary>
    /// Fixed at 32 bytes, and the text ends at the first zero byte, so at most 31 bytes of text
    /// fit.
    /// </summary>
    public byte[] szNick;
    public CS_PKG_SET_NICK_REQ()
    {
        this.szNick = new byte[32];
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
        // Rejects a null or empty array, or a size that runs past its end, before anything is
        // written.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        // buffer and usedSize are replaced only on success, so a failed pack leaves the caller's
        // values as they were.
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
        // A cutVer of 0 or above CURRVERSION means the current version. With both constants at 1,
        // every input ends as 1 and the too-small check below can't fail.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Start of this field, kept so the length can be written back into the reserved slot once
        // the string size is known.
        int usedSizeByPacking = destBuf.getUsedSize();
        // reserve the space for the hidden length of szNick
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // The stored length is counted from here, just past the 4-byte slot.
        int usedSizeByPackingctl = destBuf.getUsedSize();
        int szNicklen = 0;
        szNicklen = TdrTypeUtil.cstrlen(this.szNick);
        // A length of 32 would leave no room for the terminator inside the field, so 31 is the
        // longest text accepted.
        if (szNicklen >= 32)
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        iRet = destBuf.writeCString(this.szNick, szNicklen);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // Writes the terminator that unpack later requires as the last counted byte.
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // The length covers the text plus the terminator. For "abc" that is 3 + 1 = 4, so the
        // whole field takes 8 bytes.
        int ctlusedsizeSzNick = destBuf.getUsedSize() - usedSizeByPackingctl;
        // Back-fills the reserved slot at its saved offset rather than appending.
        iRet = destBuf.writeUInt32((uint)ctlusedsizeSzNick, usedSizeByPacking);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails, showing how far reading got.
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
        uint ctlszNick = 0;
        iRet = srcBuf.readUInt32(ref ctlszNick);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
       // Before reading, the length must fit what is left in the buffer, must not exceed the
       // 32-byte array, and must be at least 1 to hold the terminator.
       if (ctlszNick > srcBuf.getLeftSize())
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        if ((int)ctlszNick > this.szNick.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (ctlszNick < 1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref this.szNick, (int)ctlszNick);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
       // The last counted byte must be zero, and no earlier byte may be. For a length of 4,
       // "abc\0" passes. "a\0c\0" gives cstrlen 1 + 1 = 2 and fails the second check.
       if (this.szNick[ctlszNick - 1] != '\0')
       {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
       }
       int len =  TdrTypeUtil.cstrlen(this.szNick) + 1;
       if ((uint)len != ctlszNick)
       {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
       }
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
        // load has no length prefix, and the reader's endian handling is switched off before any
        // read.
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
        // Always consumes the whole 32-byte field, whatever the length of the text.
        int szNicklen = 32;
        iRet = srcBuf.readCString(ref this.szNick, szNicklen);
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
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNick]", this.szNick);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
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
