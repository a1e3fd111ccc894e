/*
 * Holds one skill or attribute record and moves it between object fields and byte buffers, and can
 * also render it as text. Each wrapper that takes a byte array (pack, unpack, load) checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the matching overload that does the
 * field work. pack and unpack share one wire layout: iID, then three length-prefixed
 * zero-terminated strings, then six numeric fields, so a change to field order in one must be made
 * in the other. load reads the same fields but takes each string as a fixed-width block with no
 * length prefix. Every step returns an error code, and the first failure returns at once, so later
 * fields are neither written nor read.
 */
using tsf4g_tdr_csharp;

namespace AldeVex {
  public class ResAttrSkillLib: tsf4g_csharp_interface {
    public int iID;
    public byte[] szName;    //名称
    public byte[] szIcon;    //icon图标名称
    public byte[] szDesc;    //描述
    public ushort wType;    //1VIP给初始的权益 2技能树给角色的技能 3熊的被动天赋
    public ushort wProbability;    //几率
    public sbyte chDigitalType;    //数字类型 0 为无，表示非数值方式。 1 为int(1,-1)，变量传进来的值（dwInitValue）是1或-1 2 int（1，1) ，变量传进来的值（dwInitValue）是从1开始到100为止的整数数据. 4为float,传进来的值是100的倍数
    public uint dwInitValue;    //提供属性的初始值
    public uint dwGrowthFactor;    //属性的增长系数([int类型]/100.0f,[float类型]/10000.0f)
    public float fInterval;    //间隔时间

    /// <summary>
    /// The array lengths set here (32, 128, 128) are the limits the codec enforces. pack allows at
    /// most 31 or 127 characters before the terminator, unpack rejects a length prefix above the
    /// array length, and load reads exactly these widths.
    /// </summary>
    public ResAttrSkillLib() {
      szName = new byte[32];    //名称
      szIcon = new byte[128];    //icon图标名称
      szDesc = new byte[128];    //描述
    }

    /// <summary>
    /// These two constants bound the cutVer argument. With both at 1, every cutVer that gets past
    /// the checks in pack, unpack and load is 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Does no work and always returns TDR_NO_ERROR, so the fields keep the values the constructor
    /// gave them.
    /// </summary>
    public TdrError.ErrorType construct() {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }


    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array, before anything is written.
    /// usedSize and the buffer reference are only updated when packing succeeds, so after an error
    /// usedSize keeps the caller's value.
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

      // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both versions at
      // 1, a cutVer of 0 or 7 becomes 1 and then passes the base-version check.
      if ((cutVer == 0) || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }


      iRet = destBuf.writeInt32(iID);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // Each string is written as a 4-byte length followed by its bytes and a zero terminator. The
      // length slot is reserved first because the count is only known after the text is written;
      // it is then filled in at __pos0.
      int __pos0 = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }
      int __pos1 = destBuf.getUsedSize();
      // cstrlen counts the bytes before the first zero. A name of 32 or more such bytes has no
      // zero inside the 32-byte array and is refused, so at most 31 characters plus the terminator
      // fit.
      int __len2 = TdrTypeUtil.cstrlen(szName);

      if (__len2 >= 32) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      iRet = destBuf.writeCString(szName, __len2);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // The terminator is written separately because writeCString is given the length without it.
      iRet = destBuf.writeUInt8(0);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // The prefix counts the text plus its terminator. For the name "Bear", 4 bytes plus 1 zero
      // give __count0 = 5, which is written at __pos0 ahead of the text.
      uint __count0 = (uint)(destBuf.getUsedSize() - __pos1);
      iRet = destBuf.writeUInt32(__count0, __pos0);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      int __pos3 = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }
      int __pos4 = destBuf.getUsedSize();
      int __len5 = TdrTypeUtil.cstrlen(szIcon);

      // The icon string uses the same scheme against its 128-byte array, so it can hold up to 127
      // characters.
      if (__len5 >= 128) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      iRet = destBuf.writeCString(szIcon, __len5);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt8(0);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      uint __count1 = (uint)(destBuf.getUsedSize() - __pos4);
      iRet = destBuf.writeUInt32(__count1, __pos3);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      int __pos6 = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }
      int __pos7 = destBuf.getUsedSize();
      int __len8 = TdrTypeUtil.cstrlen(szDesc);

      // The description string is limited the same way as the icon: 127 characters plus the
      // terminator.
      if (__len8 >= 128) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      iRet = destBuf.writeCString(szDesc, __len8);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt8(0);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      uint __count2 = (uint)(destBuf.getUsedSize() - __pos7);
      iRet = destBuf.writeUInt32(__count2, __pos6);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // After the strings come the fixed-size numbers in this order: 2-byte wType, 2-byte
      // wProbability, 1-byte signed chDigitalType, two 4-byte unsigned values and a 4-byte float.
      // unpack and load read them back in the same order.
      iRet = destBuf.writeUInt16(wType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt16(wProbability);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeInt8(chDigitalType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt32(dwInitValue);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeUInt32(dwGrowthFactor);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = destBuf.writeFloat(fInterval);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

     return iRet;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails, so it shows how many bytes were consumed up to
    /// the failing field.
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
    /// Overwrites each field as it is read. A failure partway through leaves earlier fields updated
    /// and later ones with their old values.
    /// </summary>
    public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer) {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if ((cutVer == 0) || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }


      iRet = srcBuf.readInt32(ref iID);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      uint __count0 = 0;
      iRet = srcBuf.readUInt32(ref __count0);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }
      // The length prefix must fit in the remaining input, fit in the 32-byte array, and be at
      // least 1 so there is room for the terminator. A prefix of 0 therefore fails with
      // TDR_ERR_STR_LEN_TOO_SMALL.
      if (__count0 > srcBuf.getLeftSize()) {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      if (__count0 > szName.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      if (1 > __count0) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      iRet = srcBuf.readCString(ref szName, (int)__count0);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // The last byte read must be the terminator, and the text must contain no earlier zero. For
      // a prefix of 5, the bytes "Bear\0" give cstrlen 4 + 1 = 5 and pass, while "Be\0r\0" give 2
      // + 1 = 3 and fail with TDR_ERR_STR_LEN_CONFLICT.
      if (szName[__count0 -1] != 0) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }


      int __tmplen0 = TdrTypeUtil.cstrlen(szName) + 1;
      if (__count0 != __tmplen0)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      uint __count1 = 0;
      iRet = srcBuf.readUInt32(ref __count1);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }
      if (__count1 > srcBuf.getLeftSize()) {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // The icon string gets the same checks against its 128-byte array.
      if (__count1 > szIcon.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      if (1 > __count1) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      iRet = srcBuf.readCString(ref szIcon, (int)__count1);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      if (szIcon[__count1 -1] != 0) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }


      int __tmplen1 = TdrTypeUtil.cstrlen(szIcon) + 1;
      if (__count1 != __tmplen1)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      uint __count2 = 0;
      iRet = srcBuf.readUInt32(ref __count2);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }
      if (__count2 > srcBuf.getLeftSize()) {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // The description string gets the same checks; a prefix of 129 or more fails here even when
      // enough input remains.
      if (__count2 > szDesc.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      if (1 > __count2) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      iRet = srcBuf.readCString(ref szDesc, (int)__count2);

      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      if (szDesc[__count2 -1] != 0) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }


      int __tmplen2 = TdrTypeUtil.cstrlen(szDesc) + 1;
      if (__count2 != __tmplen2)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // The numeric fields follow with no per-field validation; any value in the wire types is
      // accepted.
      iRet = srcBuf.readUInt16(ref wType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt16(ref wProbability);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readInt8(ref chDigitalType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwInitValue);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwGrowthFactor);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readFloat(ref fInterval);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

     return iRet;
    }

    /// <summary>
    /// Applies the same buffer checks as unpack and sets usedSize whatever the result.
    /// </summary>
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
    /// Differs from unpack in two ways: it calls disableEndian on the buffer before any read, and
    /// it reads each string as a block of its full array width with no prefix or terminator check.
    /// A full record read this way takes 309 bytes: 4 + 32 + 128 + 128 for iID and the strings,
    /// then 2 + 2 + 1 + 4 + 4 + 4 for the numbers.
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


      iRet = srcBuf.readInt32(ref iID);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      int __tmpcount0 = 32;
      iRet = srcBuf.readCString(ref szName, __tmpcount0);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }

      int __tmpcount1 = 128;
      iRet = srcBuf.readCString(ref szIcon, __tmpcount1);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }

      int __tmpcount2 = 128;
      iRet = srcBuf.readCString(ref szDesc, __tmpcount2);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt16(ref wType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt16(ref wProbability);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readInt8(ref chDigitalType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwInitValue);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwGrowthFactor);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = srcBuf.readFloat(ref fInterval);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

     return iRet;
    }

    /// <summary>
    /// Builds the text in a new TdrVisualBuf and returns its contents through buffer, which is
    /// assigned even if printing a field failed.
    /// </summary>
    public TdrError.ErrorType visualize (ref string buffer, int indent, char separator) {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    /// <summary>
    /// Prints each field as a labelled entry using indent and separator, in declaration order, and
    /// stops at the first printing error.
    /// </summary>
    public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", wType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wProbability]", "{0:d}", wProbability);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // chDigitalType is printed as two hex digits, so a value of 4 shows as 0x04, unlike the
      // decimal format used for the other integers.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chDigitalType]", "0x{0:x2}", chDigitalType);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInitValue]", "{0:d}", dwInitValue);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGrowthFactor]", "{0:d}", dwGrowthFactor);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      // fInterval uses the general "g" number format.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fInterval]", "{0:g}", fInterval);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
        return iRet;
      }

      return iRet;
    }

    /// <summary>
    /// Checks the buffer and wraps it, but the overload it calls always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  };

};
