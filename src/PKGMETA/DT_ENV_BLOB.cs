/*
 * Carries a byte blob of up to 10240 bytes together with a separate length, iLen. pack and unpack
 * use a variable-length form: a 32-bit length followed by exactly iLen bytes, so an iLen of 3
 * packs into 7 bytes. load instead reads the length and then all 10240 bytes, without
 * range-checking iLen. The byte-array overloads check and wrap the buffer before passing it on,
 * visualize prints the length and the first iLen bytes in hex, and getSizeInfo always reports
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class DT_ENV_BLOB : tsf4g_csharp_interface
{
	/// <summary>
	/// The number of leading szData bytes that pack, unpack and visualize use; those methods reject
	/// any value outside 0..10240.
	/// </summary>
	public int iLen; /* 成员szData的实际大小 */ 
	public sbyte[] szData; /* 最大长度10240的缓存池 */ 

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public DT_ENV_BLOB()
	{
		// Fixed-capacity storage: unpack overwrites only the first iLen entries, so later bytes
		// keep their earlier contents.
		szData = new sbyte[10240];

	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||	buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = pack(ref destBuf, cutVer); 
 		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) 			
 		{ 
 			buffer = destBuf.getBeginPtr(); 			
 			usedSize = destBuf.getUsedSize(); 		
 		}

 		return iRet; 	
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		iRet = destBuf.writeInt32(iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		// A negative length returns TDR_ERR_MINUS_REFER_VALUE, and a length above the 10240
		// capacity returns TDR_ERR_REFER_SURPASS_COUNT.
		if (0 > iLen) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 		
		}

		if (10240 < iLen) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 		
		}

		// Bytes are written one at a time, so an iLen of 0 writes only the length.
		for (int i = 0;i < iLen; ++i) 		
		{ 
			iRet = destBuf.writeInt8(szData[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 			
			}
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||	buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
 		usedSize = srcBuf.getUsedSize(); 		

 		return iRet; 	
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

		iRet = srcBuf.readInt32(ref iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		// The length is checked before any byte is read, so an out-of-range count leaves szData
		// untouched.
		if (0 > iLen) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 		
		}

		if (10240 < iLen) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 		
		}

		// E.g. an iLen of 3 fills szData[0..2] and leaves the remaining entries as they were.
		for (int i = 0;i < iLen; ++i) 		
		{ 
			iRet = srcBuf.readInt8(ref szData[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 			
			}
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||	buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = load(ref srcBuf, cutVer); 
 		usedSize = srcBuf.getUsedSize(); 		

 		return iRet; 	

	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
			 		// Unlike unpack, this takes iLen as read without range checks, and its loop
			 		// always reads 10240 bytes. As a result load consumes 10244 bytes and needs
			 		// that many available whatever iLen is.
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

		iRet = srcBuf.readInt32(ref iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		for (int i = 0;i<10240; ++i) 		
		{ 
			iRet = srcBuf.readInt8(ref szData[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 			
			}
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLen]", "{0:d}", iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		// The range check comes after iLen is printed, so an out-of-range length still appears in
		// the output before the error return.
		if (0 > iLen) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 		
		}

		if (10240 < iLen) 		
		{ 
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 		
		}

		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szData]", iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 			
		}

		// Each byte is appended as 0x followed by two hex digits, all on one line, and a single
		// separator then closes the array.
		for (int j = 0; j < iLen; j++) 		
		{ 
			iRet = destBuf.sprintf("0x{0:x2}", szData[j]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
			{ 
				return iRet; 			
			}
		}

		iRet = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 			
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

 		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 		

 		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
 		return iRet; 	
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
};

}
