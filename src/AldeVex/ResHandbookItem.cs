/*
 * Holds one handbook entry (an int id, a one-byte type and an int item id) and converts it to and
 * from bytes through the TDR buffer classes. Byte-array overloads check the array, wrap it in a
 * read or write buffer and pass it to the buffer overloads, which handle the three fields in
 * order. pack and unpack share one fixed 9-byte layout. load reads the same fields after calling
 * disableEndian on the buffer. Each step returns the first error it meets.
 */
namespace AldeVex
{
  public class ResHandbookItem: tsf4g_csharp_interface
  {
    /// <summary>
    /// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. Both are 1 here, so every request
    /// ends as 1.
    /// </summary>
    public static readonly uint BASEVERSION  = 1;
    public static readonly uint CURRVERSION  = 1;

    public int iID;
    /// <summary>
    /// Stored as one unsigned byte, and shown in hex by visualize.
    /// </summary>
    public byte bType;
    public int iItemID;
    /// <summary>
    /// No array field needs allocating, so the constructor does nothing.
    /// </summary>
    public ResHandbookItem()
    {
    }


    /// <summary>
    /// Does no work and always returns TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty array or a size beyond its length. buffer and usedSize change only
    /// if packing succeeds.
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
    /// Writes int32 iID, one byte bType and int32 iItemID with nothing between them, 4 + 1 + 4 = 9
    /// bytes. Any change to this order must match unpack and load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // With both constants at 1, the test below never fails and all fields are written.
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
      /* pack 2 bType on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeUInt8(bType  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* pack 3 iItemID on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = destBuf.writeInt32(iItemID  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }


      return ret;
    }
    /// <summary>
    /// Unpacks the first size bytes and sets usedSize from the read buffer on success and failure
    /// alike.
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
    /// Reads the three fields into this object in pack's order. A short buffer leaves fields read
    /// before the error updated.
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
      /* unpack 2 bType on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt8(ref bType  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 3 iItemID on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readInt32(ref iItemID  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }


      return ret;
    }
    /// <summary>
    /// Same checks and usedSize handling as the unpack wrapper, but calls load.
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
    /// Reads the same three fields as unpack. The one difference is the disableEndian call first.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      // Made on the caller's buffer object before any read.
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
      /* unpack 2 bType on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readUInt8(ref bType  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* unpack 3 iItemID on macro TDR_OBJECT_TYPE_OBJECT, version 1*/
      ret = srcBuf.readInt32(ref iItemID  );
      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and assigns buffer even when a field fails.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

      tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

      buffer = destBuf.getVisualBuf();

      return ret;
    }
    
    /// <summary>
    /// iID and iItemID use {0:d}. bType uses 0x{0:x2}, so a value of 10 prints as 0x0a.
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
      /* visualize 2 bType on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType  );

      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }
      /* visualize 3 iItemID on type TDR_OBJECT_TYPE_OBJECT*/
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID  );

      if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
      {
        return ret;
      }

      return ret;
    }

    /// <summary>
    /// Checks size against the array length, wraps it and returns the overload's result.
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every call and never sets sizeInfo.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

  };
}
