/*
 * Holds one gold purchase record (an int id, a gold count, a diamond count and a 128-byte
 * zero-terminated icon) and converts it to and from bytes with the TDR buffer classes. The
 * byte-array overloads validate the caller's array, wrap it in a read or write buffer and pass it
 * to the buffer overloads, which handle each field in declaration order. In pack and unpack the
 * icon is stored as a uint32 length followed by its bytes and terminator. load takes a fixed 128
 * bytes instead, after disableEndian, so pack's output is meant for unpack. A failing step returns
 * its error at once, and fields already read keep what they got.
 */
namespace AldeVex
{
  public class ResGoldPurchase: tsf4g_csharp_interface
  {
    /// <summary>
    /// cutVer requests of 0 or above CURRVERSION are replaced by CURRVERSION, and those below
    /// BASEVERSION return TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION  = 1;
    public static readonly uint CURRVERSION  = 1;

    public int iID;
    public uint dwGoldNum;
    public uint dwDiamondNum;
    /// <summary>
    /// 128-byte zero-terminated text. pack allows up to 127 bytes before the first zero, and unpack
    /// requires the stored count, zero included, to fit the array.
    /// </summary>
    public byte[] szIcon;
    /// <summary>
    /// The array is allocated here because pack and unpack use its contents and length before
    /// filling it.
    /// </summary>
    public ResGoldPurchase()
    {
      szIcon = new byte[128];
    }


    /// <summary>
    /// Returns TDR_NO_ERROR and changes nothing.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Refuses a null or empty array or a size beyond its length, then packs into at most size
    /// bytes. usedSize and buffer are updated only when packing succeeds.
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
    /// Writes int32 iID, uint32 dwGoldNum and uint32 dwDiamondNum, then the icon as a uint32 count
    /// plus bytes. An icon of ab yields 12 bytes of numbers, the count 3, then a b 0, 19 bytes
    /// total.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // Both constants are 1, so every cutVer becomes 1 and no field is ever skipped by version.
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
      /* pack 2 dwGoldNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeUInt32(dwGoldNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* pack 3 dwDiamondNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeUInt32(dwDiamondNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* pack 4 szIcon on type TDR_OBJECT_TYPE_CSTR, version 1*/
      int sizeInfo_4 = destBuf.getUsedSize();
      // Reserves the 4-byte length slot. Its offset was saved just above so the real count can be
      // filled in after the string.
      ret = destBuf.reserve(4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      int beginPos_4 = destBuf.getUsedSize();
      int len_4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);
      // No zero inside the 128 bytes gives a length of 128, which cannot fit with its terminator,
      // so it is refused.
      if( len_4 >= 128)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      ret = destBuf.writeCString(szIcon, len_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
          return ret;
      }

      // Appends the terminator, since writeCString copied only the len_4 bytes before it.
      ret = destBuf.writeUInt8(0);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
          return ret;
      }
      // Bytes written since the slot, zero included: ab gives 3. The value goes into the slot at
      // sizeInfo_4.
      uint curSize_4 = (uint)(destBuf.getUsedSize() - beginPos_4);
      ret = destBuf.writeUInt32(curSize_4, sizeInfo_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }
    /// <summary>
    /// Wraps the first size bytes of the array and reports usedSize from the read buffer even when
    /// unpacking fails.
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
    /// Reads fields in pack's order directly into this object, so a failure leaves earlier fields
    /// updated and later ones unchanged.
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
      /* unpack 2 dwGoldNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwGoldNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 3 dwDiamondNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwDiamondNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 4 szIcon on type TDR_OBJECT_TYPE_CSTR, version 1*/
      uint curUsedSize_4 = 0;
      // Length prefix for the icon, counting the terminator.
      ret = srcBuf.readUInt32(ref curUsedSize_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      // Widened to long so a huge uint count stays positive and is refused by this test and the
      // next one.
      if ( curUsedSize_4 > srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // The largest count accepted equals the array length, 128 as constructed.
      if ( curUsedSize_4 > szIcon.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      // A zero count is refused: at least the terminator must be present, and the index check
      // below needs count - 1 to be valid.
      if(curUsedSize_4 < 1)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      ret = srcBuf.readCString(ref szIcon, (int)curUsedSize_4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      // The final stored byte has to be the terminator pack writes.
      if (0 != szIcon[curUsedSize_4 - 1])
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // Adding one for the terminator makes this equal the count only if the first zero is the
      // last byte. A count of 3 holding 0 0 0 gives 1 and is refused.
      int cstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;


      if (curUsedSize_4 != cstrLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      return ret;
    }
    /// <summary>
    /// Checks and wraps the array like the unpack wrapper, then calls load.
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
    /// Same number reads as unpack, then the icon as a raw 128-byte block with no count, a layout
    /// different from pack's output.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      // Made on the caller's buffer object before anything is read. unpack does not call it.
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
      /* unpack 2 dwGoldNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwGoldNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 3 dwDiamondNum on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt32(ref dwDiamondNum  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 4 szIcon on type TDR_OBJECT_TYPE_CSTR, version 1*/
      int Count4 = 128;
      // Takes exactly 128 bytes, and nothing after checks them for a terminator, so they stay as
      // read.
      ret = srcBuf.readCString( ref szIcon, Count4);
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }

    /// <summary>
    /// Builds text in a new TdrVisualBuf and assigns it to buffer even if a field fails, leaving
    /// the partial text.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

      tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

      buffer = destBuf.getVisualBuf();

      return ret;
    }
    
    /// <summary>
    /// One entry per field in order. The three numbers are formatted with {0:d}, and the icon array
    /// goes to printString.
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
      /* visualize 2 dwGoldNum on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGoldNum]", "{0:d}", dwGoldNum  );

      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* visualize 3 dwDiamondNum on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondNum]", "{0:d}", dwDiamondNum  );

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
    /// Validates size against the array, wraps it and passes the overload's result straight
    /// through.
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
    /// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed it.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

  };
}
