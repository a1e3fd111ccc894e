/*
 * Holds one record of four signed 32-bit values and converts it to and from a byte buffer, plus a
 * labelled text dump. The byte-array overloads validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads. Those overloads clamp the cut version, then
 * process iID, iExpVal, iOthExpVal and iGoldPrice in that fixed order. load repeats unpack after
 * calling disableEndian on the reader. Each step returns the first error code it meets.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
	public class ResFragment:tsf4g_csharp_interface
	{
		/// <summary>
		/// Bounds for cutVer. Both are 1, so a request of 0, 1 or anything larger is treated as
		/// version 1.
		/// </summary>
		public readonly static UInt32 BASEVERSION = 1;
		public readonly static UInt32 CURRVERSION = 1;
		/// <summary>
		/// Written and read as four 32-bit values, 16 bytes in all, in declaration order. A new
		/// field must be added at the same position in pack, unpack, load and visualize.
		/// </summary>
		public Int32 iID;
		public Int32 iExpVal;
		public Int32 iOthExpVal;
		public Int32 iGoldPrice;

		/// <summary>
		/// Returns success and leaves all four fields at their current values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// On success, buffer and usedSize are replaced from the writer. A failed pack leaves both
		/// as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer    
        )
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	                
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	                
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();	
				usedSize = destBuf.getUsedSize();
			}
	        
			return iRet;
		}
	    
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
			// For example, cutVer 0 and cutVer 7 both become CURRVERSION, which is 1, so callers
			// can pass 0 to mean the current version.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// An error on any write returns at once, leaving destBuf holding only the fields
			// written before it.
			iRet = destBuf.writeInt32(iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeInt32(iExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeInt32(iOthExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeInt32(iGoldPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
	    
			return iRet;
		} 
	
		/// <summary>
		/// usedSize is reported even after a failed read, reflecting how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();    
			return iRet;
		}
	    
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// Fields are read straight into the members, so a failure partway leaves a mix of new
			// and old values.
			iRet = srcBuf.readInt32(ref iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iOthExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iGoldPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
	    
			return iRet;
		} 
	

		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer  
        )
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();   
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,UInt32 cutVer)
		{
			// Switches off the reader's endian handling before reading. Otherwise load matches
			// unpack field for field, and the setting stays on the caller's reader after return.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			iRet = srcBuf.readInt32(ref iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iOthExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iGoldPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
	    
			return iRet;
		} 
	
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			// buffer takes the text built so far, whether or not every field printed.
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();   
			return iRet;
		}
	    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each value is printed under its bracketed field name in decimal form, and printing
			// stops at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iID]", "{0:d}", iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iExpVal]", "{0:d}", iExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iOthExpVal]", "{0:d}", iOthExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iGoldPrice]", "{0:d}", iGoldPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 

			

			return iRet;
		}

		/// <summary>
		/// Invalid arrays are rejected first. A valid one still ends in the error returned by the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref UInt32 sizeInfo)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
                
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any reader and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
