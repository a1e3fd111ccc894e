/*
 * Holds a response record made of a signed 32-bit result code and a 256-byte zero-terminated
 * message, and converts it to and from bytes with the TDR runtime buffers. The byte-array
 * overloads of pack, unpack and load check the array, wrap it in a write or read buffer and hand
 * off to the buffer-based overloads. pack writes the code, a 4-byte length slot, the message bytes
 * and a zero byte, then fills in the length. unpack reads that same layout and checks the length
 * against the terminator. load reads a fixed 256-byte message with no length prefix, and visualize
 * renders both fields as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class JSON_QQ_CANCELPAY_RSP : tsf4g_csharp_interface
{
	public Int32 iRet;
	public Byte[] szMsg;
	

	public JSON_QQ_CANCELPAY_RSP()
	{
		// The 256-byte size matches the 255-character limit in pack, the bound check in unpack and
		// the fixed read width in load.
		szMsg = new Byte[256];
	}


	/// <summary>
	/// With both versions at 1, the clamp in pack, unpack and load turns every cutVer into 1, so
	/// the too-small branch is never taken.
	/// </summary>
	public static readonly uint BASEVERSION = (uint)1;
	public static readonly uint CURRVERSION = (uint)1;

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null array, an empty array, or a size larger than the array.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		// buffer and usedSize change only on success, so after a failure they keep the caller's
		// values.
		if ((int)TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means the current version, and a cutVer above the current version is
		// lowered to it.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(this.iRet);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		// Remembers where the 4-byte length slot begins, then reserves it so the length can be
		// written after the message size is known.
		int iBegin1 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(uint));		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		int iBegin2 = destBuf.getUsedSize();

		int iCurStrLen;
		// For example, "OK" has cstrlen 2, so 2 bytes plus a zero byte are written and iUsed1 is
		// 3. The 255-character cap keeps the terminator within 256 bytes.
		iCurStrLen = TdrTypeUtil.cstrlen(szMsg);
		if (iCurStrLen >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szMsg, iCurStrLen);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8((Byte)0);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		int iUsed1 = destBuf.getUsedSize() - iBegin2;
		iRet = destBuf.writeUInt32((uint)iUsed1, iBegin1);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		// usedSize is set even when unpacking fails and reports how far the read got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref this.iRet);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		UInt32 ucsize0 = 0;
		iRet = srcBuf.readUInt32(ref ucsize0);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}
		
		// Checks the length prefix against the remaining bytes and then against the 256-byte
		// buffer, before reading anything.
		if (ucsize0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)ucsize0 > this.szMsg.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// A length of 0 is rejected because the length must cover at least the terminator.
		if (1 > ucsize0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref this.szMsg, (int)ucsize0);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		// The last byte must be zero, and the first zero must be that last byte. Length 3 with
		// 'O','K',0 passes, but 'O',0,0 gives cstrlen 1 plus 1, which is 2, a conflict.
		if (this.szMsg[ucsize0 - 1]  != 0) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		int iStrLen = TdrTypeUtil.cstrlen(szMsg) + 1;
		if (ucsize0 != iStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Endian handling is switched off on the read buffer before any field is read.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref this.iRet);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}
		
		// Reads exactly 256 message bytes, with no length prefix and no terminator check.
		int countInfo1 = 256;
		iRet = srcBuf.readCString(ref szMsg, countInfo1);		
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints iRet in decimal, then szMsg as a string, and stops at the first error.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]","{0:d}", this.iRet);
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMsg]", szMsg);
		if ((int)TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		{
			return iRet;
		}

		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns the not-set error and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


};
}
