/*
 * Serializes a record made of an unsigned 32-bit count, a signed 64-bit value and a fixed array of
 * six DT_ROULETTE_ITEM entries, and renders it as indented text. Each operation handles the two
 * scalars itself. It then passes the same buffer and the normalized cutVer to each item's own
 * pack, unpack, load or visualize, so the items' layouts form part of this record's layout. The
 * constructor fills all six slots, which the pack, unpack and load loops rely on because they call
 * into each slot without a null test. An error from any field or item stops processing at that
 * point.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{ // METALIB(DT_ROULETTE_INFO)
  public class DT_ROULETTE_INFO : tsf4g_csharp_interface 
   {
 // 已领取奖品个数	 dwTimes		 Offset 0    Size 4  
 public uint dwTimes;
 // 上次完成时间	 llLastFinishTime		 Offset 4    Size 8  
 public long llLastFinishTime;
 // 最大储存的奖品数	 astRouletteItemList		 Offset 12    Size 540   
 public DT_ROULETTE_ITEM[] astRouletteItemList;


 public DT_ROULETTE_INFO()
 {
	// The count 6 is repeated as a literal in every loop below, so changing it means changing each
	// loop as well.
	astRouletteItemList = new DT_ROULETTE_ITEM[6];
  for (int i = 0; i < 6; i++)
  {
	    astRouletteItemList[i] = new DT_ROULETTE_ITEM();
  }
 }

  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
 
    return terr;
  }

  /// <summary>
  /// On success buffer and usedSize are updated; on failure both are left as passed in.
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

    // cutVer 0 or above CURRVERSION becomes CURRVERSION, so with both constants at 1 every call
    // uses version 1, and that normalized value is what each item receives.
    if (0 == cutVer || cutVer > CURRVERSION) cutVer = CURRVERSION;
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    terr = destBuf.writeUInt32(dwTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    // llLastFinishTime takes 64 bits, so the items start 12 bytes into the record, matching the
    // offsets noted on the fields.
    terr = destBuf.writeInt64(llLastFinishTime);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    // Items are written in index order, each appending its bytes to the shared destBuf; an item
    // error stops the loop and leaves the remaining slots unwritten.
    for (int i = 0; i < 6; i++)
    {
        terr = astRouletteItemList[i].pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != terr)
      {
              return terr;
      }
    }

    return terr;
  }

  /// <summary>
  /// usedSize reflects how far reading got, whether or not it succeeded.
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
    
    terr = srcBuf.readUInt32(ref dwTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = srcBuf.readInt64(ref llLastFinishTime);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    // Each item unpacks into its existing object, so the array and its elements are reused, not
    // reallocated.
    for (int i = 0; i < 6; i++)
    {
        terr = astRouletteItemList[i].unpack(ref srcBuf, cutVer);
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
  /// Mirrors unpack, except that disableEndian is called first and each item is read through its
  /// own load.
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
    terr = srcBuf.readUInt32(ref dwTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    terr = srcBuf.readInt64(ref llLastFinishTime);
    if (TdrError.ErrorType.TDR_NO_ERROR != terr)
    {
      return terr;
    }
    for (int i = 0; i < 6; i++)
    {
        terr = astRouletteItemList[i].load(ref srcBuf, cutVer);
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
	

	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimes]", "{0:d}", dwTimes );
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}
    
	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llLastFinishTime]", "{0:d}", llLastFinishTime );
	if (TdrError.ErrorType.TDR_NO_ERROR != terr)
	{
	  return terr;
	}
    

	for (int i = 0; i < 6; i++)
	{
	  if (null == astRouletteItemList[i]) continue;
	  // Writes a heading carrying the field name and index i before each non-null item's contents.
	  terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRouletteItemList]", i, true);
	  if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
		return terr;
	  }
	  // A negative indent is passed to items unchanged, while zero or more is raised by one, e.g.
	  // indent 2 prints the items at 3.
	  if (0 > indent) {
	    terr = astRouletteItemList[i].visualize(ref destBuf, indent, separator);
	  } else {
	    terr = astRouletteItemList[i].visualize(ref destBuf, indent + 1, separator);
	  }
	  if (TdrError.ErrorType.TDR_NO_ERROR != terr) {
		return terr;
	  }
 	}

    return terr;   
  }

  /// <summary>
  /// After the array check this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below and
  /// never sets sizeInfo.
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
