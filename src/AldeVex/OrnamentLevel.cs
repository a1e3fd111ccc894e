/*
 * Holds one record of nine 32-bit integer values and converts it to and from a byte buffer, with a
 * labelled text dump for inspection. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, passes it to the matching buffer overload and reports how many bytes
 * were used. pack writes the fields in declaration order, and unpack and load read them back in
 * that same order. load differs from unpack only in calling disableEndian on the reader first.
 * Every step returns the first non-success TdrError code it meets, so a failed call can leave the
 * buffer or the object partly updated.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
	public class OrnamentLevel:tsf4g_csharp_interface
	{
		/// <summary>
		/// Lowest and highest accepted cut version. Every pack, unpack and load call clamps its
		/// cutVer into this range, and with both set to 1 every call works at version 1.
		/// </summary>
		public readonly static UInt32 BASEVERSION = 1;
		public readonly static UInt32 CURRVERSION = 1;
		/// <summary>
		/// The nine fields below are serialized as 32-bit values in declaration order, 36 bytes in
		/// all. pack, unpack and load must keep this same order, or values read back into the wrong
		/// members.
		/// </summary>
		public Int32 iID;
		public Int32 iOrnamentID;
		public Int32 iLevel;
		public Int32 iAddHP;
		public UInt32 dwLvlUpExp;
		public UInt32 dwExpVal;
		public UInt32 dwLvlUpCostGold;
		public UInt32 dwSaleGold;
		public UInt32 dwTakeApartcostGold;

		/// <summary>
		/// Returns success without touching any field, so a new instance keeps the runtime's zero
		/// defaults.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. On success, buffer is reassigned from the writer's begin pointer and usedSize
		/// receives the written byte count. On failure, both ref arguments are left as the caller
		/// passed them.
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
	    
			// A cutVer of 0, or one above CURRVERSION, means the current version. For example,
			// cutVer 5 becomes 1 and cutVer 0 becomes 1.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			// After the clamp above, this rejects only an explicit cutVer below BASEVERSION. With
			// both constants at 1, no value reaches this branch.
			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// Writing stops at the first failing field, so a short buffer ends up holding only the
			// fields written before the failure.
			iRet = destBuf.writeInt32(iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeInt32(iOrnamentID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeInt32(iLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeInt32(iAddHP);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeUInt32(dwLvlUpExp);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeUInt32(dwExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeUInt32(dwLvlUpCostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeUInt32(dwSaleGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = destBuf.writeUInt32(dwTakeApartcostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
	    
			return iRet;
		} 
	
		/// <summary>
		/// Unlike pack, this sets usedSize even when reading fails, giving the number of bytes the
		/// reader had consumed up to that point.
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
	
			// Each read stores straight into the member. A failure midway therefore leaves earlier
			// fields overwritten and later ones holding their old values.
			iRet = srcBuf.readInt32(ref iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iOrnamentID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iAddHP);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwLvlUpExp);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwLvlUpCostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwSaleGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwTakeApartcostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
	    
			return iRet;
		} 
	

		/// <summary>
		/// Uses the same validation and usedSize handling as unpack, but routes to the load
		/// overload.
		/// </summary>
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
			// This is the only difference from unpack: the reader's endian handling is switched
			// off before any read. Because srcBuf is passed by ref, the caller still sees this
			// setting after return.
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
	
			iRet = srcBuf.readInt32(ref iOrnamentID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readInt32(ref iAddHP);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwLvlUpExp);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwLvlUpCostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwSaleGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
			iRet = srcBuf.readUInt32(ref dwTakeApartcostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 
	
	    
			return iRet;
		} 
	
		/// <summary>
		/// buffer is assigned the accumulated text even when a field fails to print, so an error
		/// still returns the lines produced before it.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();   
			return iRet;
		}
	    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each field is printed under its bracketed name in decimal format {0:d}, using indent
			// and separator as passed. Printing stops at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iID]", "{0:d}", iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iOrnamentID]", "{0:d}", iOrnamentID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iLevel]", "{0:d}", iLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iAddHP]", "{0:d}", iAddHP);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[dwLvlUpExp]", "{0:d}", dwLvlUpExp);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[dwExpVal]", "{0:d}", dwExpVal);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[dwLvlUpCostGold]", "{0:d}", dwLvlUpCostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[dwSaleGold]", "{0:d}", dwSaleGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[dwTakeApartcostGold]", "{0:d}", dwTakeApartcostGold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}	 

			

			return iRet;
		}

		/// <summary>
		/// Validates the array like the other wrappers, so a bad array yields
		/// TDR_ERR_INVALID_BUFFER_PARAMETER rather than the result of the overload below.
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever
		/// srcBuf holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
