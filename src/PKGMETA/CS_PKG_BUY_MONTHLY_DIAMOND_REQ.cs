using System;
namespace PKGMETA 
{
/// <summary>
/// Request carrying one unsigned byte, bType, so the packed body is a single byte.
/// </summary>
public class CS_PKG_BUY_MONTHLY_DIAMOND_REQ : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	
	public byte 	bType;
	public static readonly System.UInt32 BASEVERSION = 1;
	public static readonly System.UInt32 CURRVERSION = 1;

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;



		return iRet;
	}

	/// <summary>
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ Pack API 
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
			// Caller's buffer and usedSize are updated only on success.
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ Pack API 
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


		// One byte with no prefix; any value from 0 to 255 is written without a range check.
		iRet = destBuf.writeUInt8((byte)(bType));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

		return iRet;
	}

	/// <summary>
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ UnPack API 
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
		// usedSize is set even when the read fails.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ UnPack API 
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


		iRet = srcBuf.readUInt8(ref bType);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ Load API 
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
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ Load API 
	///cutVer -- cut packets 
	///srcBuf  [ref, tsf4g_tdr_csharp::TdrReadBuf], srcBuf
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
        	// Load reads with endian conversion turned off; for a single byte the result matches
        	// unpack.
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

		iRet = srcBuf.readUInt8 (ref bType);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ Visialize API 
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
	///CS_PKG_BUY_MONTHLY_DIAMOND_REQ Visialize API 
	///indent -- indent in TSV title 
	///separator -- separator between colum, can be none.
	///destBuf  [ref, tsf4g_tdr_csharp::TdrVisualBuf], destBuf
	///indent  [value, int], indent
	///separator  [value, char], separator
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Printed as two hex digits, so a value of 3 shows as 0x03.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType); //正常类型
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
