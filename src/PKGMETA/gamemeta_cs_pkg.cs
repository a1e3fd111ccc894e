/*
 * Defines three message records for a binary wire format built on the tsf4g_tdr_csharp buffers: a
 * response with a result code and a diamond count, a request with an account name, a token and an
 * expiry, and a response with only a result code. Each record has the same shape. Byte-array entry
 * points check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to a
 * buffer-level overload. That overload walks the fields in declaration order and returns at the
 * first error code. pack and unpack must agree on that field order. load reads the same fields but
 * lays strings out as fixed 256-byte blocks instead of length-prefixed ones, and visualize renders
 * the fields as text.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	/// <summary>
	/// Response with a signed result code and an unsigned diamond count; pack writes the 4-byte
	/// iRet and then the 4-byte dwCurDiamond, with nothing else before, between or after them.
	/// </summary>
	public class SC_PKG_DIAMOND_GET_RSP : tsf4g_csharp_interface
{
	public int iRet;
	public uint dwCurDiamond;

	public SC_PKG_DIAMOND_GET_RSP()
	{
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so the version clamp in pack, unpack and load always
	/// settles on 1: a cutVer of 0, or of 5, is replaced by 1 before the base-version check.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// There are no fields to reset here, so construct only reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	    return terr;
	}

	/// <summary>
	/// A null or empty array, or a size larger than the array, is rejected before any writing. On
	/// success, buffer is reassigned from the write buffer's begin pointer and usedSize gets the
	/// byte count written. On any error usedSize is left as the caller passed it, so check the
	/// returned code before trusting it.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terr = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terr)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terr;
	}

	/// <summary>
	/// unpack and load read the fields back in this same order, so reordering the writes here
	/// breaks them. For example, iRet = -1 and dwCurDiamond = 50 produce eight bytes: the result
	/// code first, then the count.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
			uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
            terr = destBuf.writeInt32(this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		
            terr = destBuf.writeUInt32(this.dwCurDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	/// <summary>
	/// Unlike pack, usedSize is set even when decoding fails, so it shows how many bytes were
	/// consumed before the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return terr;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
			uint cutVer)
	{	
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
            terr = srcBuf.readInt32(ref this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		
            terr = srcBuf.readUInt32(ref this.dwCurDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terr = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return terr;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
			uint cutVer)
	{
		// This call is the only difference between load and unpack: endian handling on the read
		// buffer is switched off for the reads that follow.
		srcBuf.disableEndian();
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
            terr = srcBuf.readInt32(ref this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		
            terr = srcBuf.readUInt32(ref this.dwCurDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	/// <summary>
	/// Builds a fresh visual buffer, renders into it, and copies the text out even if rendering
	/// stopped early with an error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, 
			char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		
            // Each field appears under its bracketed name with the {0:d} format; the first failing
            // print ends the method, and later fields are skipped.
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" 
                + "iRet" + "]", "{0:d}", this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" 
                + "dwCurDiamond" + "]", "{0:d}", this.dwCurDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	/// <summary>
	/// Rejects an empty array or a size beyond its length, then delegates. The reader overload
	/// below never computes a size and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is not
	/// written on any path.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{

		if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
		return terr;

	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}

/// <summary>
/// Request holding two 256-byte C-string arrays and a 64-bit expiry. The constructor allocates both
/// arrays, so a fresh instance packs each string as just its terminator byte.
/// </summary>
public class CS_PKG_REFRESH_WXTOKEN_REQ : tsf4g_csharp_interface
{
	public byte[] szAccName;
	public byte[] szToken;
	public long llExpire;

	public CS_PKG_REFRESH_WXTOKEN_REQ()
	{
		szAccName = new byte[256];
		szToken = new byte[256];
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	    return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terr = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terr)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
			uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each string is written as a 4-byte length placeholder, then the characters, then a zero
		// byte. The placeholder's position is remembered here and backfilled once the string's
		// length is known.
		int unPackLenPos = destBuf.getUsedSize();
		terr = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		int unLocBegin = destBuf.getUsedSize();
		int szAccNameStrLen = TdrTypeUtil.cstrlen(szAccName);
	
		// At most 255 characters are accepted, because unpack rejects any prefix above the
		// 256-byte array size and the terminator takes one more byte.
		if (szAccNameStrLen >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		terr = destBuf.writeCString(szAccName, szAccNameStrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		terr = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		// The prefix counts the characters plus the terminator, measured from just after the
		// placeholder. For "abc", cstrlen gives 3, four bytes follow the placeholder, and 4 is
		// written back at unPackLenPos.
		int unLen = destBuf.getUsedSize() - unLocBegin;
		terr = destBuf.writeUInt32((uint)unLen, unPackLenPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		
		// The token repeats the placeholder, write and backfill sequence with its own positions
		// and the same 255-character limit.
		int unPackLenPos1 = destBuf.getUsedSize();
		terr = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		int unLocBegin1 = destBuf.getUsedSize();
		int szTokenStrLen = TdrTypeUtil.cstrlen(szToken);
	
		if (szTokenStrLen >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		terr = destBuf.writeCString(szToken, szTokenStrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		terr = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		int unLen1 = destBuf.getUsedSize() - unLocBegin1;
		terr = destBuf.writeUInt32((uint)unLen1, unPackLenPos1);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		
		
            // The expiry has no prefix and comes after both strings, so a reader can reach it only
            // after consuming both length-prefixed strings.
            terr = destBuf.writeInt64(this.llExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return terr;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
			uint cutVer)
	{	
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each string is read as a 4-byte length and then that many bytes. The checks run in
		// order: the length must fit in what remains of the input, must not exceed the 256-byte
		// array, and must be at least 1 so there is room for the terminator.
		uint szAccName_unPackLen = 0;
		terr = srcBuf.readUInt32(ref szAccName_unPackLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		if (szAccName_unPackLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)(szAccName_unPackLen) > szAccName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (1 > szAccName_unPackLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		terr = srcBuf.readCString(ref szAccName, (int)(szAccName_unPackLen));
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		// The last byte read must be zero; otherwise the prefix and the string disagree.
		if (szAccName[(int)(szAccName_unPackLen) - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The first zero must also be that last byte. For length 4 with bytes a,b,c,0, cstrlen is
		// 3 and 3+1 matches. Bytes a,0,c,0 give cstrlen 1, so 2 does not match 4 and the read
		// fails with TDR_ERR_STR_LEN_CONFLICT.
		int szAccName_cstrLen = TdrTypeUtil.cstrlen(szAccName)+1;
		if (szAccName_unPackLen != szAccName_cstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The token goes through the same four checks against its own array before the expiry is
		// read.
		uint szToken_unPackLen = 0;
		terr = srcBuf.readUInt32(ref szToken_unPackLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		if (szToken_unPackLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)(szToken_unPackLen) > szToken.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (1 > szToken_unPackLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		terr = srcBuf.readCString(ref szToken, (int)(szToken_unPackLen));
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		if (szToken[(int)(szToken_unPackLen) - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int szToken_cstrLen = TdrTypeUtil.cstrlen(szToken)+1;
		if (szToken_unPackLen != szToken_cstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
            terr = srcBuf.readInt64(ref this.llExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// As with unpack, usedSize reflects the bytes consumed whether or not load succeeds.
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terr = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return terr;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
			uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// load expects no length prefixes. It reads exactly 256 bytes into each string array, so
		// its input is two fixed 256-byte blocks followed by the 64-bit expiry. It does not run
		// the terminator and length-conflict checks that unpack applies.
		int szAccNameLen = 256;
		terr = srcBuf.readCString(ref szAccName, szAccNameLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		int szTokenLen = 256;
		terr = srcBuf.readCString(ref szToken, szTokenLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
		
            terr = srcBuf.readInt64(ref this.llExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, 
			char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		
            // Strings are printed from their whole byte arrays with printString, while the expiry
            // uses the numeric {0:d} format; output stops at the first failing field.
            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[" 
                + "szAccName" + "]", this.szAccName);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		
            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[" 
                + "szToken" + "]", this.szToken);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" 
                + "llExpire" + "]", "{0:d}", this.llExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{

		if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		// Only the array length and size are checked here; the reader overload returns its fixed
		// error whatever the bytes hold.
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
		return terr;

	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}

/// <summary>
/// Response carrying only a result code, written and read as one 4-byte signed integer. Its methods
/// follow the diamond response with the second field removed.
/// </summary>
public class SC_PKG_REFRESH_WXTOKEN_RSP : tsf4g_csharp_interface
{
	public int iRet;

	public SC_PKG_REFRESH_WXTOKEN_RSP()
	{
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	    return terr;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// On success, buffer and usedSize are updated from the write buffer; a well-formed pack
		// reports 4 bytes used.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terr = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terr)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
			uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
            terr = destBuf.writeInt32(this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		// usedSize reports the bytes consumed even on failure, for example when fewer than four
		// bytes are available for iRet.
		usedSize = srcBuf.getUsedSize();
		return terr;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
			uint cutVer)
	{	
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
            terr = srcBuf.readInt32(ref this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terr = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return terr;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
			uint cutVer)
	{
		// As in the other records, disabling endian handling before reading iRet is the only step
		// that sets load apart from unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
            terr = srcBuf.readInt32(ref this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, 
			char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		
            // iRet is the only field shown, so a failure here leaves the visual buffer empty of
            // fields.
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" 
                + "iRet" + "]", "{0:d}", this.iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{

		if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
		return terr;

	}
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}

}
