/*
 * Serializes a record of two 32-bit integers and one bounded C string through the TDR buffer
 * types, and renders it as labelled text. pack writes iID, then a 4-byte length slot, the string
 * bytes and a closing zero, then iStartID, and patches the slot once the string's size is known.
 * unpack reads the same layout and checks the recorded length against the buffer and the
 * terminator. load reads the string by capacity with no prefix. Each byte-array overload checks
 * the array, wraps it in a buffer object and delegates to the buffer overload, which reads into or
 * writes from the public fields directly.
 */
namespace AldeVex
{
	using System;
	using tsf4g_tdr_csharp;

	public class ResGPEType : tsf4g_csharp_interface
	{
		public ResGPEType()
		{
			// The 128-byte array is the string's capacity, and that capacity includes the
			// terminating zero; pack and load use the literal 128, while unpack checks against
			// this array's length.
			szGpeName = new byte[128];
		}
		
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every iCutVer normalizes to 1 and the
		/// version-too-small branches in pack, unpack and load cannot be reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;		
		public static readonly uint CURRVERSION = 1;		
		
		/// <summary>
		/// Returns no error and touches no field, because the constructor already allocates
		/// szGpeName.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			return iRet;						
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		/// buffer and iUsedSize are updated only when packing succeeds, so on error the caller's
		/// iUsedSize keeps the value it was passed.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int iUsedSize, uint iCutVer)			
		{															
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))			
			{														
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;			
			}					
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);		
			TdrError.ErrorType iRet = pack(ref srcBuf, iCutVer);					
			
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)						
			{														
				buffer = srcBuf.getBeginPtr();				
				iUsedSize = srcBuf.getUsedSize();				
			}													
														
			return iRet;													
		}														
	
		/// <summary>
		/// Fields go out in the order iID, szGpeName, iStartID, which unpack reads back in the same
		/// order. The first failing write returns at once, and anything already written stays in
		/// destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint iCutVer)				
		{															
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;						
			// A zero or too-large cut version means the current version, so 0 becomes 1 and 7
			// becomes 1.
			if (0 == iCutVer || CURRVERSION < iCutVer)			
			{														
				iCutVer = CURRVERSION;				
			}														
			                           
			if (BASEVERSION > iCutVer)						
			{														
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;				
			}														
			

			iRet = destBuf.writeInt32(iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		   	{
		       	return iRet;
		   	}


			// Records the offset of a 4-byte length slot and reserves it, so the real byte count
			// can be written back at this offset after the string.
			Int32 iPackId_szGpeName = destBuf.getUsedSize ();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
			Int32 iPackBegin_szGpeName = destBuf.getUsedSize ();
			// cstrlen counts the bytes before the first zero. A result of 128 or more leaves no
			// room for the terminator, so at most 127 content bytes are accepted.
			Int32 iCstrLen_szGpeName = TdrTypeUtil.cstrlen(szGpeName);
			if (iCstrLen_szGpeName >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szGpeName, iCstrLen_szGpeName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// writeCString is given only the content length, so the terminator is written
			// separately.
			iRet = destBuf.writeUInt8 (0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			
			// The patched count covers the content plus the terminator. For "abc" it is 3 + 1 = 4,
			// which unpack expects to see as its prefix.
			Int32 iPackCount_szGpeName = destBuf.getUsedSize() - iPackBegin_szGpeName;
			iRet = destBuf.writeUInt32((UInt32) iPackCount_szGpeName, iPackId_szGpeName);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}



			iRet = destBuf.writeInt32(iStartID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		   	{
		       	return iRet;
		   	}


			return iRet;														
		}														
		

		
		
		/// <summary>
		/// iUsedSize is set from srcBuf.getUsedSize() whether or not unpack succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int iUsedSize, uint iCutVer)			
		{															
			if (buffer == null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))			
			{														
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;			
			}														
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);					
														
			TdrError.ErrorType iRet = unpack(ref srcBuf,iCutVer);					
			iUsedSize = srcBuf.getUsedSize();								
														
			return iRet;													
		}															

	
		
		/// <summary>
		/// Reads straight into the public fields. A failure partway through leaves the earlier
		/// fields already overwritten; for example, a bad string prefix after a good iID keeps the
		/// new iID.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint iCutVer)				
		{															
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;					
		
			if (0 == iCutVer || CURRVERSION < iCutVer)			
			{														
				iCutVer = CURRVERSION;				
			}														
			
			if (BASEVERSION > iCutVer)						
			{														
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;				
			}														
			

			iRet = srcBuf.readInt32(ref iID);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			UInt32 info_szGpeName = 0;
			iRet = srcBuf.readUInt32(ref info_szGpeName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			// The prefix must fit in the bytes left, must not exceed the 128-byte array, and must
			// be at least 1 so the terminator index checked below is valid.
			if (info_szGpeName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)info_szGpeName > szGpeName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if ((Int32)1 > info_szGpeName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szGpeName, (Int32) info_szGpeName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte read must be zero, and cstrlen + 1 must equal the prefix. A prefix of
			// 4 with "abc\0" passes (3 + 1 = 4). A prefix of 4 with "ab\0\0" gives 2 + 1 = 3 and
			// is rejected as a conflict.
			if (0 != szGpeName[(Int32)info_szGpeName - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			Int32 iCStrLen_szGpeName = TdrTypeUtil.cstrlen(szGpeName) + 1;
			if (info_szGpeName != iCStrLen_szGpeName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			iRet = srcBuf.readInt32(ref iStartID);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			return iRet;	
		}

		/// <summary>
		/// Does the same array checks as the unpack wrapper, and sets iUsedSize whether or not load
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int iUsedSize, uint iCutVer)			
		{															
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))			
			{														
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;			
			}													
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);					
														
			TdrError.ErrorType iRet = load(ref srcBuf, iCutVer);						
			iUsedSize  = srcBuf.getUsedSize();								
														
			return iRet;													
		}															
	
		
		/// <summary>
		/// Unlike unpack, load calls disableEndian on the buffer before any read. It reads the
		/// string by passing the full capacity 128 to readCString, with no length prefix and no
		/// terminator or length check afterwards.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint iCutVer)				
		{															
		 	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;				
			srcBuf.disableEndian();										
														
			if (0 == iCutVer || CURRVERSION < iCutVer)			
			{															
				iCutVer = CURRVERSION;					
			}															
			
			if (BASEVERSION > iCutVer)							
			{															
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;					
			}														
			

			iRet = srcBuf.readInt32(ref iID);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			Int32 info_szGpeName = 128;
			iRet = srcBuf.readCString(ref szGpeName, info_szGpeName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			iRet = srcBuf.readInt32(ref iStartID);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			return iRet;
		}														
		
		/// <summary>
		/// Builds a fresh TdrVisualBuf and copies its text into buffer even when a print step
		/// fails, so partial output reaches the caller.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)			
		{															
			TdrVisualBuf destBuf = new TdrVisualBuf();							
														
			TdrError.ErrorType iRet = visualize(ref destBuf, indent,separator);						
			buffer = destBuf.getVisualBuf();									
														
			return iRet;													
		}
														
		
		/// <summary>
		/// Prints the fields in wire order, each labelled in brackets, with the integers in {0:d}
		/// decimal format. It stops at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iID]", "{0:d}", iID);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGpeName]", szGpeName);							
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}
															
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iStartID]", "{0:d}", iStartID);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			return iRet;													
		}
		        
		/// <summary>
		/// Checks and wraps the array, then defers to the buffer overload, so the result is the
		/// same error code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{																
			TdrError.ErrorType iRet;
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))				
			{															
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;				
			}															
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);					
		 	iRet = getSizeInfo(srcBuf, ref sizeInfo);					
			return iRet;													
		}																

	
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so this
		/// record offers no size lookup from a buffer.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)				
		{															
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;		
		}		
		/// <summary>
		/// The public fields are the record's state; every serializer reads or writes them in
		/// declaration order.
		/// </summary>
		public Int32 iID; 							
		public Byte[] szGpeName;			
		public Int32 iStartID; 							
	}

}
