/*
 * Holds one entry of three unsigned 32-bit values, converts it to and from byte buffers, and can
 * render it as text. The buffer wrappers check the array and pass it to overloads that write or
 * read dwRank, dwIcon and dwGold in that fixed order, so pack, unpack and load must keep the same
 * order. A packed record is 12 bytes, and load differs from unpack only in calling disableEndian
 * first.
 */
using tsf4g_tdr_csharp;

namespace AldeVex {
  public class ResFriendRank: tsf4g_csharp_interface {
    public uint dwRank;    //玩家周排名 [0,+∞)
    /// <summary>
    /// The ranges in these field comments are not checked by pack, unpack or load; any uint value
    /// passes through.
    /// </summary>
    public uint dwIcon;    //头像 [0,3]
    public uint dwGold;    //拿到的能量

    public ResFriendRank() {
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Does no work and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct() {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }


    /// <summary>
    /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER on a null or empty buffer, or a size past the
    /// end of the array. usedSize is written only on success, and is 12 for a full record.
    /// </summary>
    public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }


    public TdrError.ErrorType pack (ref TdrWriteBuf destBuf , uint cutVer) {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both versions at 1,
      // every cutVer ends as 1 and passes the next check.
      if ((cutVer == 0) || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }


      // Fields are written in declaration order, 4 bytes each.
      iRet = destBuf.writeUInt32(dwRank);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt32(dwIcon);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt32(dwGold);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

     return iRet;
    }

    /// <summary>
    /// usedSize is set whether or not unpacking succeeds, so after a failure it shows how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }


    /// <summary>
    /// A read failure returns at once, leaving fields read before it updated and later fields
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer) {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if ((cutVer == 0) || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }


      iRet = srcBuf.readUInt32(ref dwRank);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwIcon);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwGold);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

     return iRet;
    }

    public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }


    /// <summary>
    /// Calls disableEndian on the buffer before reading; apart from that it reads the same three
    /// fields as unpack.
    /// </summary>
    public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer) {
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if ((cutVer == 0) || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }


      iRet = srcBuf.readUInt32(ref dwRank);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwIcon);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwGold);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

     return iRet;
    }

    /// <summary>
    /// Returns the built text through buffer even when a field failed to print.
    /// </summary>
    public TdrError.ErrorType visualize (ref string buffer, int indent, char separator) {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    /// <summary>
    /// Writes each field as a labelled decimal entry and stops at the first printing error.
    /// </summary>
    public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRank]", "{0:d}", dwRank);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIcon]", "{0:d}", dwIcon);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGold]", "{0:d}", dwGold);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      return iRet;
    }

    /// <summary>
    /// Checks the buffer, but the overload it calls always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO,
    /// so sizeInfo is left unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  };

};
