/*
 * Holds one diamond purchase record (an int id, two unsigned counts and a 128-byte zero-terminated
 * icon string) and converts it to and from bytes through the TDR buffer classes. Each byte-array
 * entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and passes it to the
 * overload that takes that buffer, which handles the fields one by one. pack and unpack store the
 * icon as a byte count followed by its bytes. load reads the icon as a fixed 128-byte block after
 * calling disableEndian, so output from pack matches unpack, not load. Every step returns the
 * first error it meets, and fields already read keep their new values.
 */
namespace AldeVex
{
  public class ResDiamondPurchase: tsf4g_csharp_interface
  {
    /// <summary>
    /// Layout version range: a cutVer of 0, or one above CURRVERSION, becomes CURRVERSION, and one
    /// below BASEVERSION is refused.
    /// </summary>
    public static readonly uint BASEVERSION  = 1;
    public static readonly uint CURRVERSION  = 1;

    public int iID;
    public uint dwDiamondNum;
    public uint dwRMBNum;
    /// <summary>
    /// Fixed 128-byte array holding a zero-terminated string. pack accepts at most 127 bytes before
    /// the first zero, and unpack accepts a stored count up to the array length, terminator
    /// included.
    /// </summary>
    public byte[] szIcon;
    /// <summary>
    /// The icon array is created here because pack measures its contents and unpack reads its
    /// length before anything fills it.
    /// </summary>
    public ResDiamondPurchase()
    {
      szIcon = new byte[128];
    }


    /// <summary>
    /// Does no work and always returns TDR_NO_ERROR. Fields keep their C# defaults and the array
    /// from the constructor.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty array and a size larger than the array, then packs through a
    /// TdrWriteBuf limited to size bytes. buffer and usedSize are written back only on success, so
    /// on failure usedSize keeps the caller's value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType ret = pack( ref destBuf, cutVer);

      if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret )
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return ret;
    }

    /// <summary>
    /// Field order on the wire is int32 iID, uint32 dwDiamondNum, uint32 dwRMBNum, then a uint32
    /// byte count and the icon bytes with their zero. For an icon of abc this is 12 bytes of
    /// numbers, the count 4, then a b c 0, 20 bytes in all.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // With both version constants at 1, every request ends as 1. The test below therefore passes
      // and all four fields are written.
      if(cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      /* pack 1 iID on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeInt32(iID  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* pack 2 dwDiamondNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeUInt32(dwDiamondNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* pack 3 dwRMBNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeUInt32(dwRMBNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* pack 4 szIcon on type TDR_OBJECT_TYPE_CSTR, version 1*/
      int sizeInfo_4 = destBuf.getUsedSize();
      // sizeInfo_4 marks where the 4-byte count slot starts, and beginPos_4 marks the first byte
      // after it. The count can then be measured and written back once the string is out.
      ret = destBuf.reserve(4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      int beginPos_4 = destBuf.getUsedSize();
      int len_4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);
      // cstrlen counts bytes before the first zero, so 128 means the array has no zero. At most
      // 127 bytes plus the terminator fit the field.
      if( len_4 >= 128)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      ret = destBuf.writeCString(szIcon, len_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
          return ret;
      }

      // writeCString was given only len_4 bytes, which leave out the zero, so the terminator is
      // written on its own.
      ret = destBuf.writeUInt8(0);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
          return ret;
      }
      // Measured from after the slot, so the count includes the zero: abc gives 4. It is written
      // into the reserved slot at sizeInfo_4.
      uint curSize_4 = (uint)(destBuf.getUsedSize() - beginPos_4);
      ret = destBuf.writeUInt32(curSize_4, sizeInfo_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }
    /// <summary>
    /// Unpacks the first size bytes of the array. usedSize is set from the read buffer whether or
    /// not unpack succeeded.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    /// <summary>
    /// Reads fields in the order pack writes them, straight into this object, so an error partway
    /// leaves the earlier fields already overwritten.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if(cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      /* unpack 1 iID on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readInt32(ref iID  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 2 dwDiamondNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwDiamondNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 3 dwRMBNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwRMBNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 4 szIcon on type TDR_OBJECT_TYPE_CSTR, version 1*/
      uint curUsedSize_4 = 0;
      // The icon arrives as a uint32 byte count followed by that many bytes, the last of which
      // must be the terminator.
      ret = srcBuf.readUInt32(ref curUsedSize_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      // A uint count above int.MaxValue turns negative after the cast and gets past this test; the
      // next test compares without the cast and catches it.
      if ( (int)curUsedSize_4 > srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // Compared against the array's current length, 128 from the constructor, so 128 is the
      // largest count accepted.
      if ( curUsedSize_4 > szIcon.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      // A count of 0 is refused: even an empty string needs its terminator, and the check below
      // reads index count - 1.
      if(curUsedSize_4 < 1)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      ret = srcBuf.readCString(ref szIcon, (int)curUsedSize_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      // The last stored byte must be the zero that pack appends.
      if (0 != szIcon[curUsedSize_4 - 1])
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // cstrlen stops at the first zero, so this matches the count only when no zero appears
      // earlier. A count of 4 holding a b 0 0 gives 3 and is refused.
      int cstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;


      if (curUsedSize_4 != cstrLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      return ret;
    }
    /// <summary>
    /// Same array checks and usedSize handling as the unpack wrapper, but passes the buffer to
    /// load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType ret = load( ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    /// <summary>
    /// Reads the three numbers as unpack does, then the icon as 128 raw bytes with no count in
    /// front, so it expects a different layout from the one pack writes.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      // Called on the caller's buffer object before any read. unpack makes no such call.
      srcBuf.disableEndian();

      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if(cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      { 
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      /* unpack 1 iID on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readInt32(ref iID  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 2 dwDiamondNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwDiamondNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 3 dwRMBNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwRMBNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 4 szIcon on type TDR_OBJECT_TYPE_CSTR, version 1*/
      int Count4 = 128;
      // Always reads the full array size. No terminator or length check follows, so the 128 bytes
      // are kept exactly as read.
      ret = srcBuf.readCString( ref szIcon, Count4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf. buffer is assigned even after a failed field, and then
    /// holds the text made so far.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

      tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

      buffer = destBuf.getVisualBuf();

      return ret;
    }
    
    /// <summary>
    /// Adds one entry per field in declaration order. Numbers are formatted with {0:d}, and
    /// printString receives the whole icon array.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      /* visualize 1 iID on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID  );

      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* visualize 2 dwDiamondNum on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondNum]", "{0:d}", dwDiamondNum  );

      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* visualize 3 dwRMBNum on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRMBNum]", "{0:d}", dwRMBNum  );

      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* visualize 4 szIcon on type TDR_OBJECT_TYPE_CSTR*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }

    /// <summary>
    /// Checks size against the array length, wraps the array and returns the overload's result
    /// unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

        return ret;

    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, without reading srcBuf or touching
    /// sizeInfo.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

  };
}
