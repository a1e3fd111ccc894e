using System;
namespace PKGMETA 
{
/// <summary>
/// Message holding a session key as a NUL-terminated byte string in a fixed 17-byte array, so the
/// key text is at most 16 bytes.
/// </summary>
public class SC_PKG_SET_KEY : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	
	public byte[] 	szKey;
	public SC_PKG_SET_KEY()
	{

		// The size 17 is tied to the length check in pack and the fixed read length in load;
		// change all three together.
		szKey = new byte[17];
	}

	public static readonly System.UInt32 BASEVERSION = 1;
	public static readonly System.UInt32 CURRVERSION = 1;

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;



		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY Pack API 
	///buffer_size = size.
	///usedSize -- size actually used from buffer when return;
	///cutVer -- cut packets 
	///buffer  [ref, byte[]], buffer
	///size  [value, int], size
	///usedSize  [ref, int], usedSize
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty buffer, or a size larger than the array, before any write is
		// attempted.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Caller's buffer and usedSize are updated only on success; on failure they keep their
			// earlier values.
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY Pack API 
	///usedSize -- size actually used from buffer when return;
	///cutVer -- cut packets 
	///destBuf  [ref, tsf4g_tdr_csharp::TdrWriteBuf], destBuf
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		 
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of zero, or one newer than this type knows, is treated as the current version.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}


		// Only reachable if BASEVERSION is later raised above a requested cutVer.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Reserves 4 bytes for a length prefix that is filled in after the string is written,
		// because the length is not known until then.
		int hostPos = 0;
		hostPos = destBuf.getUsedSize();
		iRet = destBuf.reserve((int)(4));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

		int beginPos = 0;
		beginPos = destBuf.getUsedSize();

		// Length counts bytes up to the first NUL, so bytes after it in szKey are not sent.
		int item_str_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szKey);

		// 16 bytes of text plus the terminator fill the 17-byte array; a string with no NUL in the
		// first 17 bytes is rejected here.
		if (item_str_len >= 17)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szKey, item_str_len);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
		// The terminator is written explicitly, so the prefix counts it: a 5-byte key gives a
		// prefix of 6.
		iRet = destBuf.writeUInt8((byte)(0));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

		int useSize = destBuf.getUsedSize() - beginPos;
		// Writes the length back at the reserved position, covering only the string bytes and not
		// the 4-byte prefix itself.
		iRet = destBuf.writeUInt32((uint)(useSize), hostPos);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY UnPack API 
	///size -- size of buffer
	///usedSize -- size actually used from buffer when return;
	///cutVer -- cut packets 
	///buffer  [ref, byte[]], buffer
	///size  [value, int], size
	///usedSize  [ref, int], usedSize
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
		// usedSize is set even on failure, showing how far reading got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY UnPack API 
	///cutVer -- cut packets 
	///srcBuf  [ref, tsf4g_tdr_csharp::TdrReadBuf], srcBuf
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		 
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		UInt32 stringSize = 0;
		iRet = srcBuf.readUInt32(ref stringSize);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// check buf whether enough for read 
		if (stringSize > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// Prefix larger than the 17-byte array is rejected so the read cannot overrun szKey.
		if (stringSize > szKey.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// A zero prefix cannot hold even the terminator.
		if (1 > stringSize)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szKey, (int)(stringSize));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// item = '\0'
		if ('\0' != szKey[stringSize - 1])
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// An embedded NUL earlier in the string makes this shorter than the prefix and is
		// rejected, so the received text always fills the prefix length exactly.
		int retLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szKey) + 1;
		if (stringSize != retLen)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY Load API 
	///buffer_size = size.
	///size -- size of buffer
	///usedSize -- size actually used from buffer when return;
	///cutVer -- cut packets 
	///buffer  [ref, byte[]], buffer
	///size  [value, int], size
	///usedSize  [ref, int], usedSize
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY Load API 
	///cutVer -- cut packets 
	///srcBuf  [ref, tsf4g_tdr_csharp::TdrReadBuf], srcBuf
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
        	// Load reads a fixed layout with endian conversion turned off, unlike unpack.
        	srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Load takes all 17 bytes with no length prefix and no terminator check, so its layout
		// differs from the packed form.
		int item_str_len = 17;
		iRet = srcBuf.readCString(ref szKey, item_str_len);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY Visialize API 
	///buffer -- buffer, output param
	///indent -- indent in TSV title 
	///separator -- separator between colum, can be none.
	///buffer  [ref, string], buffer
	///indent  [value, int], indent
	///separator  [value, char], separator
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	///SC_PKG_SET_KEY Visialize API 
	///indent -- indent in TSV title 
	///separator -- separator between colum, can be none.
	///destBuf  [ref, tsf4g_tdr_csharp::TdrVisualBuf], destBuf
	///indent  [value, int], indent
	///separator  [value, char], separator
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szKey]", szKey); //正常类型
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		// This overload has no null check on buffer, unlike pack, unpack and load.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf ptr = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(ptr, ref sizeInfo);
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// This type carries no size info, so the call always reports that it is not set.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}}
