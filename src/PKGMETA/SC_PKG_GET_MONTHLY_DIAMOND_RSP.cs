using System;
namespace PKGMETA 
{
/// <summary>
/// Response carrying three 32-bit signed fields, packed in the order iRet, iLeftNum, iCurDiamondNum
/// for 12 bytes in total.
/// </summary>
public class SC_PKG_GET_MONTHLY_DIAMOND_RSP : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
	
	/// <summary>
	/// The field shares its name with the local error variable in every method, so those methods
	/// reach it as this.iRet.
	/// </summary>
	public Int32 	iRet;
	
	public Int32 	iLeftNum;
	
	public Int32 	iCurDiamondNum;
	public static readonly System.UInt32 BASEVERSION = 1;
	public static readonly System.UInt32 CURRVERSION = 1;

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;



		return iRet;
	}

	/// <summary>
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP Pack API 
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
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP Pack API 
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


		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// this.iRet is the field; a bare iRet here would be the local TDR status.
		iRet = destBuf.writeInt32((Int32)(this.iRet));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}


		// Field order must match unpack and load; swapping two writes would silently swap the
		// values on the other side.
		iRet = destBuf.writeInt32((Int32)(iLeftNum));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}


		iRet = destBuf.writeInt32((Int32)(iCurDiamondNum));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP UnPack API 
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
		// usedSize is set even on failure; fields read before the error keep their new values and
		// later ones keep their old values.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP UnPack API 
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


		// Reads into the field, not the local status, which then receives this call's result.
		iRet = srcBuf.readInt32(ref this.iRet);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iLeftNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iCurDiamondNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP Load API 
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
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP Load API 
	///cutVer -- cut packets 
	///srcBuf  [ref, tsf4g_tdr_csharp::TdrReadBuf], srcBuf
	///cutVer  [value, uint], cutVer
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
        	// Load reads with endian conversion turned off, unlike unpack.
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

		// Same field order as pack: iRet, iLeftNum, iCurDiamondNum.
		iRet = srcBuf.readInt32 (ref this.iRet);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32 (ref iLeftNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32 (ref iCurDiamondNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP Visialize API 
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
	///SC_PKG_GET_MONTHLY_DIAMOND_RSP Visialize API 
	///indent -- indent in TSV title 
	///separator -- separator between colum, can be none.
	///destBuf  [ref, tsf4g_tdr_csharp::TdrVisualBuf], destBuf
	///indent  [value, int], indent
	///separator  [value, char], separator
	///</summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// this.iRet prints the field, not the local error code.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet); //正常类型
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftNum]", "{0:d}", iLeftNum); //正常类型
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurDiamondNum]", "{0:d}", iCurDiamondNum); //正常类型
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
