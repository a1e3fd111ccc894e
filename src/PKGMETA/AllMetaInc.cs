/*
 * Defines four message classes that convert their public integer fields to bytes and back through
 * the tsf4g_tdr_csharp buffer types, and can also render them as text. In each class, the
 * byte-array overloads of pack, unpack, load and getSizeInfo check the array and size, wrap the
 * array in a TdrWriteBuf or TdrReadBuf, and hand off to the overload that takes that buffer.
 * visualize works the same way with a TdrVisualBuf. The buffer overloads first settle cutVer
 * against the class's BASEVERSION and CURRVERSION. They then handle the fields in declaration
 * order and return the first non-zero error code at once. For a round trip to give back equal
 * values, pack must write the fields in the same order that unpack and load read them.
 */
using System;
namespace PKGMETA
{

/// <summary>
/// Carries a single signed field, iRet, so pack, unpack, load and visualize each handle exactly one
/// value.
/// </summary>
public class SC_PKG_CHAPTER_LOG_RSP : tsf4g_csharp_interface
{
  /// <summary>
  /// Signed, so it goes through writeInt32 and readInt32 rather than the UInt32 calls used by the
  /// fields of the request classes.
  /// </summary>
  public Int32 iRet;
  public SC_PKG_CHAPTER_LOG_RSP(){
  }
  /// <summary>
  /// BASEVERSION is the lowest cutVer that passes the check after clamping. CURRVERSION replaces a
  /// cutVer of 0 or one that is too large. Both are 1, so every call here settles on version 1.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  /// <summary>
  /// Leaves iRet untouched and only reports TDR_NO_ERROR, so a reused instance keeps whatever value
  /// it last held.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    // Rejects a null or empty array and a size larger than the array before any buffer object is
    // made.
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer ,size);
    // This local iRet holds the error code and shadows the iRet field. The field is still what the
    // inner pack writes.
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
    // buffer and usedSize change only on success. After a failure, the caller's array and usedSize
    // stay as they were passed in.
    if (0 == (int)iRet)
    {
    	buffer = destBuf.getBeginPtr();
    	usedSize =	destBuf.getUsedSize();
    }
    return iRet;
  }
	
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Clamps the requested version: with CURRVERSION at 1, a cutVer of 0 or 7 becomes 1, and 1
		// stays 1.
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
			cutVer = CURRVERSION;
		}

   	// Enforces cutVer >= BASEVERSION. With both constants at 1, the clamp above always leaves
   	// cutVer equal to 1, which passes.
   	if (BASEVERSION > cutVer) 
   	{
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	}
    	// Past the version check, cutVer no longer decides which fields are written; iRet is
    	// written whatever value was asked for.
    	ret = destBuf.writeInt32(iRet);
    	if ((int)ret != 0) {
        	return ret;
    	}
 
		return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = unpack(ref srcBuf, cutVer);
    // usedSize is assigned even when unpack fails, unlike in pack, so callers should check the
    // returned code before trusting usedSize or the field.
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  
  /// <summary>
  /// Fills the iRet field directly from srcBuf, so the instance itself is the output. It reads in
  /// the same order the ref-buffer pack writes.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    ret = srcBuf.readInt32(ref iRet);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
  }
  
  /// <summary>
  /// Same argument checks and wrapping as unpack, routed to load instead. usedSize is likewise set
  /// whether or not loading succeeds.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
		    return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;

	}

  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
    // This call is the only thing that sets load apart from unpack. It runs on the caller's ref
    // buffer before the version check, so it happens even when that check then fails.
    srcBuf.disableEndian();

    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    ret = srcBuf.readInt32(ref iRet);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    // A new TdrVisualBuf is made for each call, so text from earlier calls does not carry over
    // into buffer.
    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
    // The text is copied out even when ret is an error, so buffer can hold a partial listing that
    // stops at the field that failed.
    buffer = destBuf.getVisualBuf();
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    // The field prints under a bracketed label with the decimal format {0:d}. The int returned by
    // printVariable is cast to ErrorType, and any non-zero value is returned as the failure.
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRet]","{0:d}", iRet);
    if ((int)ret != 0) {
        return ret;
    }
 
		return ret;
	}	


  public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    // Passes srcBuf by value, unlike the other inner calls, which take their buffer by ref.
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  /// <summary>
  /// Never reads srcBuf or writes sizeInfo, and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time.
  /// The outer overload therefore yields either that code or the invalid-buffer error, and sizeInfo
  /// keeps the caller's value.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
};

/// <summary>
/// Request holding two unsigned fields, dwSeq then dwType. Its byte layout matches
/// CS_PKG_EQUIP_TAKEAPART_REQ field for field, so the bytes alone do not show which of the two
/// classes produced them.
/// </summary>
public class CS_PKG_EQUIP_UPGRADE_REQ : tsf4g_csharp_interface
{
  /// <summary>
  /// Handled first in pack, unpack, load and visualize. Changing its order in pack but not in
  /// unpack or load would swap dwSeq and dwType on a round trip.
  /// </summary>
  public UInt32 dwSeq;
  public UInt32 dwType;
  public CS_PKG_EQUIP_UPGRADE_REQ(){
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    // Wraps the caller's array for writing. On success, buffer is reassigned from getBeginPtr, and
    // the caller sees this because buffer is passed by ref.
    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer ,size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
    if (0 == (int)iRet)
    {
    	buffer = destBuf.getBeginPtr();
    	usedSize =	destBuf.getUsedSize();
    }
    return iRet;
  }
	
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Same clamp as in the other classes: a cutVer of 0 or anything above 1 becomes 1 before
		// the BASEVERSION test.
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
			cutVer = CURRVERSION;
		}

   	if (BASEVERSION > cutVer) 
   	{
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	}
    	// dwSeq goes out first and dwType second. If writing dwSeq fails, dwType is never
    	// attempted and the error code is returned as is.
    	ret = destBuf.writeUInt32(dwSeq);
    	if ((int)ret != 0) {
        	return ret;
    	}
        ret = destBuf.writeUInt32(dwType);
        if ((int)ret != 0) {
            return ret;
        }
 
		return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = unpack(ref srcBuf, cutVer);
    // usedSize reflects the read buffer even after a failed read, so the return code has to be
    // checked first.
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Reads in the same order pack writes. A failure on dwType returns after dwSeq has already
    // been replaced, so the instance can end up half updated.
    ret = srcBuf.readUInt32(ref dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwType);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
		    return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;

	}

  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
    // Same disableEndian step as in the other load methods, before the version check. After it
    // come the same two reads as in unpack.
    srcBuf.disableEndian();

    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    ret = srcBuf.readUInt32(ref dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwType);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    // Builds a fresh text buffer, and copies its contents to the caller even when a field fails to
    // print.
    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    // Prints dwSeq, then dwType, one printVariable call each, and stops at the first non-zero
    // code.
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwSeq]","{0:d}", dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwType]","{0:d}", dwType);
    if ((int)ret != 0) {
        return ret;
    }
 
		return ret;
	}	


  public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
      // As in the other classes, always reports that no size info is set, whatever srcBuf holds.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
};

/// <summary>
/// Response with a signed iRet followed by four unsigned fields, handled in declaration order by
/// every method. dwSeq and dwType keep their relative order from the request classes but come after
/// iRet, so they sit at different positions in the bytes.
/// </summary>
public class SC_PKG_EQUIP_UPGRADE_RSP : tsf4g_csharp_interface
{
  /// <summary>
  /// The only signed field here. It uses writeInt32 and readInt32, while the other four use the
  /// UInt32 calls.
  /// </summary>
  public Int32 iRet;
  public UInt32 dwSeq;
  public UInt32 dwType;
  public UInt32 dwCurGold;
  public UInt32 dwCurDiamond;
  public SC_PKG_EQUIP_UPGRADE_RSP(){
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer ,size);
    // The local iRet is the error code; it shadows the iRet field that the inner pack writes
    // first.
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
    if (0 == (int)iRet)
    {
    	buffer = destBuf.getBeginPtr();
    	usedSize =	destBuf.getUsedSize();
    }
    return iRet;
  }
	
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
			cutVer = CURRVERSION;
		}

   	// Same BASEVERSION guard as the other classes. With both constants at 1, the clamp above
   	// always lets it pass.
   	if (BASEVERSION > cutVer) 
   	{
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	}
    	// Five writes in declaration order, each checked at once. If dwCurGold fails, iRet, dwSeq
    	// and dwType are already in the buffer, yet the outer pack reports no usedSize and keeps
    	// the caller's array.
    	ret = destBuf.writeInt32(iRet);
    	if ((int)ret != 0) {
        	return ret;
    	}
        ret = destBuf.writeUInt32(dwSeq);
        if ((int)ret != 0) {
            return ret;
        }
        ret = destBuf.writeUInt32(dwType);
        if ((int)ret != 0) {
            return ret;
        }
        ret = destBuf.writeUInt32(dwCurGold);
        if ((int)ret != 0) {
            return ret;
        }
        ret = destBuf.writeUInt32(dwCurDiamond);
        if ((int)ret != 0) {
            return ret;
        }
 
		return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = unpack(ref srcBuf, cutVer);
    // As with the other unpack wrappers, usedSize is set whether the read succeeded or not.
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Mirrors pack's order: iRet, dwSeq, dwType, dwCurGold, dwCurDiamond. Any read failure returns
    // at once, and the fields read before it keep their new values.
    ret = srcBuf.readInt32(ref iRet);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwType);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwCurGold);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwCurDiamond);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
		    return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;

	}

  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
    // disableEndian again comes before the version check. Apart from this call, the reads match
    // unpack field for field.
    srcBuf.disableEndian();

    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Same five reads in the same order as unpack, so data written by pack can be read back here
    // field for field.
    ret = srcBuf.readInt32(ref iRet);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwType);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwCurGold);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwCurDiamond);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    // The string overload copies out whatever text was produced, including a partial listing after
    // a failure.
    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    // Five labelled lines in declaration order. A failure partway through leaves the earlier lines
    // in destBuf, and the string overload still copies them out.
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRet]","{0:d}", iRet);
    if ((int)ret != 0) {
        return ret;
    }
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwSeq]","{0:d}", dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwType]","{0:d}", dwType);
    if ((int)ret != 0) {
        return ret;
    }
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCurGold]","{0:d}", dwCurGold);
    if ((int)ret != 0) {
        return ret;
    }
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCurDiamond]","{0:d}", dwCurDiamond);
    if ((int)ret != 0) {
        return ret;
    }
 
		return ret;
	}	


  public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  /// <summary>
  /// Ignores srcBuf and sizeInfo, always returning TDR_ERR_HAVE_NOT_SET_SIZEINFO like the other
  /// classes.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
};

/// <summary>
/// Request with the same two fields and the same byte and text layout as CS_PKG_EQUIP_UPGRADE_REQ.
/// Only the class differs, so choosing between the two has to happen outside these methods.
/// </summary>
public class CS_PKG_EQUIP_TAKEAPART_REQ : tsf4g_csharp_interface
{
  /// <summary>
  /// Written and read before dwType, in the same position it has in CS_PKG_EQUIP_UPGRADE_REQ.
  /// </summary>
  public UInt32 dwSeq;
  public UInt32 dwType;
  public CS_PKG_EQUIP_TAKEAPART_REQ(){
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer ,size);
    // Delegates to the ref-buffer pack. buffer and usedSize are updated only when it returns 0.
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
    if (0 == (int)iRet)
    {
    	buffer = destBuf.getBeginPtr();
    	usedSize =	destBuf.getUsedSize();
    }
    return iRet;
  }
	
  public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, which is 1.
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
			cutVer = CURRVERSION;
		}

   	if (BASEVERSION > cutVer) 
   	{
        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	}
    	// dwSeq first, then dwType, stopping at the first write that returns a non-zero code.
    	ret = destBuf.writeUInt32(dwSeq);
    	if ((int)ret != 0) {
        	return ret;
    	}
        ret = destBuf.writeUInt32(dwType);
        if ((int)ret != 0) {
            return ret;
        }
 
		return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = unpack(ref srcBuf, cutVer);
    // Assigned even when unpack fails, so the caller must check the returned code first.
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
  {
    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Reads in pack's order. A failure on dwType still leaves dwSeq replaced from the buffer.
    ret = srcBuf.readUInt32(ref dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwType);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
		    return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;

	}

  public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
    // The caller's buffer gets disableEndian before the version check, just as in the other load
    // methods.
    srcBuf.disableEndian();

    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) 
		{
	    cutVer = CURRVERSION;
		}	
    if (BASEVERSION > cutVer) 
   	{
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    ret = srcBuf.readUInt32(ref dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = srcBuf.readUInt32(ref dwType);
    if ((int)ret != 0) {
        return ret;
    }
    return ret;
	}

  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
	  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    // Prints the two fields under bracketed labels in decimal, returning the first non-zero code
    // from printVariable.
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwSeq]","{0:d}", dwSeq);
    if ((int)ret != 0) {
        return ret;
    }
    ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwType]","{0:d}", dwType);
    if ((int)ret != 0) {
        return ret;
    }
 
		return ret;
	}	


  public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
	return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
      // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
};

}
