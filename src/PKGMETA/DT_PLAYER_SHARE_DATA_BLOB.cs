/*
 * Serializes a length-prefixed blob of up to 1024 signed bytes, written as a 32-bit count iLen
 * followed by the data, and renders it as hex text. As in the other TDR types, byte-array entry
 * points check the array, wrap it in a read or write buffer and hand off to the buffer overload.
 * pack and unpack move only the first iLen bytes and reject iLen outside 0..1024. load instead
 * reads the full 1024-byte array regardless of iLen. szData is allocated once in the constructor
 * and reused by every read.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{ // METALIB(DT_PLAYER_SHARE_DATA_BLOB)
  public class DT_PLAYER_SHARE_DATA_BLOB : tsf4g_csharp_interface 
   {
 // 大小	 iLen		 Offset 0    Size 4  
 // 最大长度	 szData		 Offset 4    Size 1024   
 public Int32 iLen;
 public sbyte[] szData;


 public DT_PLAYER_SHARE_DATA_BLOB()
 {
	// The capacity of 1024 matches the upper bound checked on iLen; bytes beyond iLen are kept in
	// the array but not packed.
	szData = new sbyte[1024];
 }

  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
 
    return terr;
  }

  /// <summary>
  /// With iLen 10, a successful pack reports usedSize 14: four length bytes plus ten data bytes.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                               ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType terr = pack(ref destBuf, cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR == terr)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }

    return terr;
  }

  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || cutVer > CURRVERSION) cutVer = CURRVERSION;
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // The length is written before it is range-checked, so the checks below run after those four
    // bytes are already in the buffer.
    terr = destBuf.writeInt32(iLen);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    // A negative iLen returns TDR_ERR_MINUS_REFER_VALUE and an iLen over 1024 returns
    // TDR_ERR_REFER_SURPASS_COUNT, which keeps the loop inside szData.
    if (0 > iLen)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if (1024 < iLen)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    // Writes exactly iLen bytes; for example, iLen 0 writes none and leaves only the length.
    for (int i = 0; i < (int)iLen; i++)
    {
      terr = destBuf.writeInt8(szData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
              return terr;
      }
    }

    return terr;
  }

  /// <summary>
  /// usedSize is reported whether or not unpacking succeeded.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                 ref int usedSize, uint cutVer)
  {
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
	  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
 
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
 	usedSize = srcBuf.getUsedSize();
 
	return terr;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || cutVer > CURRVERSION) cutVer = CURRVERSION;
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    // The length is read and range-checked before any data byte, so a prefix such as -1 or 2000
    // fails without touching szData.
    terr = srcBuf.readInt32(ref iLen);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    if (0 > iLen)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if (1024 < iLen)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    // Only the first iLen entries of szData are overwritten; later entries keep their values from
    // earlier reads.
    for (int i = 0; i < (int)iLen; i++)
    {
      terr = srcBuf.readInt8(ref szData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
              return terr;
      }
    }

    return terr;
  }


  public TdrError.ErrorType load(ref byte[] buffer, int size, 
                               ref int usedSize, uint cutVer)
  {
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
	  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
 
	TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType terr = load(ref destBuf, cutVer);
 	usedSize = destBuf.getUsedSize();
 	 
	return terr;
  }

  /// <summary>
  /// Unlike unpack, load applies no range check to iLen and always reads 1024 data bytes after the
  /// length, so the source must hold 1028 bytes from this record's start; disableEndian is called
  /// on the buffer first.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
    srcBuf.disableEndian();

    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || cutVer > CURRVERSION) cutVer = CURRVERSION;
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    terr = srcBuf.readInt32(ref iLen);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    // The fixed count ties load to the full array size, not to iLen.
    for (int i = 0; i < 1024; i++)
    {
      terr = srcBuf.readInt8(ref szData[i]);
      if (TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
              return terr;
      }
    }

    return terr;
  }



  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
	TdrVisualBuf metalibBuf = new TdrVisualBuf();

	TdrError.ErrorType terr = visualize(ref metalibBuf, indent, separator);
 	
 	buffer = metalibBuf.getVisualBuf();
 	return terr;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,
                                        char separator)
  {
    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	

	// Prints the length, then repeats the range checks so the loop below never indexes past
	// szData.
	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLen]", "{0:d}", iLen );
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}
	if (0 > iLen)
	{
	  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (1024 < iLen)
	{
	  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
    
	// printArray writes the array heading with the element count iLen before the bytes themselves.
	terr = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szData]", (int)iLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}

	for (int i = 0; i < (int)iLen; i++)  
	{
		// Each byte is printed as two hex digits, e.g. 10 as 0x0a, with nothing between bytes; a
		// single separator follows the whole array.
		terr = destBuf.sprintf("0x{0:x2}", szData[i]);
	    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	    {
	      return terr;
	    }
	}

	terr = destBuf.sprintf("{0}", separator);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }

    return terr;   
  }

  /// <summary>
  /// Once the array passes the checks, this always ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
  /// sizeInfo unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
	  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
 
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
 
	return terr;
  }

  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}

} // PKGMETA
