/*
 * Serializes a fixed record of three unsigned 32-bit values, written and read in the order dwType,
 * dwSeq, dwCnt, so a packed record takes 12 bytes. Each byte-array overload checks the buffer,
 * wraps it in a TDR buffer and calls the buffer-based overload. That overload clamps cutVer and
 * handles the fields one at a time, stopping at the first error. load is unpack with
 * srcBuf.disableEndian() called first, and getSizeInfo always reports
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class DT_EAT_EQUIP : tsf4g_csharp_interface
{
	public uint dwType; /* 类型 */
	public uint dwSeq; /* seq */
	public uint dwCnt; /* cnt */

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public DT_EAT_EQUIP()
	{

	}

	/// <summary>
	/// There is nothing to initialize: the fields keep their values and the call always succeeds.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array and a size larger than the array. buffer and usedSize change
	/// only when packing succeeds, e.g. usedSize becomes 12 after a full write.
	/// </summary>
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

		// The field order here must match unpack and load exactly, because only the raw values are
		// written and no field names or tags go with them.
		iRet = destBuf.writeUInt32(dwType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = destBuf.writeUInt32(dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = destBuf.writeUInt32(dwCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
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
 		// Assigned even on failure, so it reports how far reading got.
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

		// A failed read returns at once and later fields are not read; e.g. with only 8 bytes
		// available, dwType and dwSeq are read and dwCnt is not.
		iRet = srcBuf.readUInt32(ref dwType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = srcBuf.readUInt32(ref dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = srcBuf.readUInt32(ref dwCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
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
			 		// Applied to srcBuf before the version check, and ahead of the same three
			 		// reads that unpack performs.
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

		iRet = srcBuf.readUInt32(ref dwType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = srcBuf.readUInt32(ref dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = srcBuf.readUInt32(ref dwCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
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

		// Each field is printed in decimal under its bracketed name, and the first print that
		// fails stops the rest.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCnt]", "{0:d}", dwCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 			
		{ 
			return iRet; 	
		}

		return iRet;
	}

	/// <summary>
	/// Builds a TdrReadBuf only to hand it on, and the result it gets back is fixed whatever the
	/// contents.
	/// </summary>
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
	/// sizeInfo is never written; every input gets TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
};

}
