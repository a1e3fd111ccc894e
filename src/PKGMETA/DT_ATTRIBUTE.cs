/*
 * Serializes a record of three unsigned 32-bit fields to and from byte buffers through the tsf4g
 * TDR runtime, and renders it as text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload. That overload writes or reads
 * the fields in declaration order, so pack, unpack and load must keep the same order for a round
 * trip. The fields are the only state: unpack and load overwrite them in place, and a failure part
 * way leaves the fields read before it already updated.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{ // METALIB(DT_ATTRIBUTE)
  public class DT_ATTRIBUTE : tsf4g_csharp_interface 
   {
 // 英雄最大生命上限	 dwHP		 Offset 0    Size 4  
 public uint dwHP;
 // 护甲	 dwArmor		 Offset 4    Size 4  
 public uint dwArmor;
 // 攻击力	 dwAttack		 Offset 8    Size 4  
 public uint dwAttack;


 public DT_ATTRIBUTE()
 {
 }

  /// <summary>
  /// BASEVERSION and CURRVERSION bound the accepted cut version; both are 1, so there is a single
  /// layout version.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
 
    return terr;
  }

  /// <summary>
  /// Rejects a null or empty array, or a size larger than the array; a smaller size is allowed and
  /// limits packing to the first size bytes. buffer and usedSize change only when packing succeeds,
  /// and with three four-byte fields usedSize is then 12.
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

    // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, e.g. 0 becomes 1 and 7
    // becomes 1; with both constants at 1 every value ends as 1, so the following check cannot
    // fail today.
    if (0 == cutVer || cutVer > CURRVERSION) cutVer = CURRVERSION;
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Each write returns its error at once, without writing the remaining fields, so a buffer too
    // small for all 12 bytes ends the pack early.
    terr = destBuf.writeUInt32(dwHP);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = destBuf.writeUInt32(dwArmor);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = destBuf.writeUInt32(dwAttack);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }

    return terr;
  }

  /// <summary>
  /// usedSize is set even when unpacking fails, reporting how far reading got.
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
    
    // Reads in the same order pack writes: dwHP, dwArmor, dwAttack.
    terr = srcBuf.readUInt32(ref dwHP);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = srcBuf.readUInt32(ref dwArmor);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = srcBuf.readUInt32(ref dwAttack);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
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
  /// Same reads as unpack, except that disableEndian is called on the source buffer before anything
  /// is read.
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
    terr = srcBuf.readUInt32(ref dwHP);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = srcBuf.readUInt32(ref dwArmor);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = srcBuf.readUInt32(ref dwAttack);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }

    return terr;
  }



  /// <summary>
  /// Builds the text in a fresh TdrVisualBuf and copies it to buffer even on failure, so a partial
  /// rendering comes back with the error.
  /// </summary>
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
	

	// Each field is printed as a labeled decimal value through printVariable, using the given
	// indent and separator.
	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHP]", "{0:d}", dwHP );
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}
    
	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwArmor]", "{0:d}", dwArmor );
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}
    
	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAttack]", "{0:d}", dwAttack );
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}
    

    return terr;   
  }

  /// <summary>
  /// After the array check this always ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload
  /// below, and sizeInfo is never written.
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
