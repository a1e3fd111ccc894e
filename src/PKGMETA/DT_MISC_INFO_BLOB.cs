/*
 * Serializes a variable-length byte payload in which iLen says how many of the 1024 slots of
 * szData are in use. pack writes iLen and then the first iLen bytes. unpack reads them back in the
 * same order, and both refuse a negative length or one above 1024. load reads a different layout:
 * iLen followed by all 1024 slots, with no range check on iLen. visualize prints the length and
 * then each used byte in hex. The byte-array overloads validate and wrap the array, then delegate
 * to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PKGMETA
{
	/// <summary>
	/// Written for the build, in the shape of DT_ROLE_INFO_BLOB. Length-prefixed blob: a 32-bit length, then that many signed bytes taken from a fixed
	/// 1024-byte array.
	/// </summary>
	public class DT_MISC_INFO_BLOB : tsf4g_csharp_interface 
	{ 
		/// <summary>
		/// pack, unpack and visualize require a value from 0 to 1024. For example, 3 means only
		/// szData[0] to szData[2] are written or read.
		/// </summary>
		public  int iLen;
		/// <summary>
		/// The constructor allocates this once with 1024 slots. unpack fills it in place and never
		/// resizes it.
		/// </summary>
		public  sbyte[]	szData;

		public DT_MISC_INFO_BLOB()
		{ 
			szData = new sbyte[1024];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public ErrorType construct () 
		{ 
			ErrorType iRet = ErrorType.TDR_NO_ERROR; 
			return iRet; 
		} 

		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize,
			uint cutVer)
		{ 
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size) ; 
			 
    		ErrorType iRet = this.pack(ref destBuf,cutVer); 
			 
			// buffer and usedSize are assigned only when the inner pack succeeds.
			if(ErrorType.TDR_NO_ERROR == iRet)
			{ 
    			buffer = destBuf.getBeginPtr();
       			usedSize = destBuf.getUsedSize();
			} 

			return iRet; 
		}
				 
	  	public ErrorType pack(ref TdrWriteBuf destBuf,
    		uint cutVer)
	  	{									
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or any value above 1, becomes 1, the only version this record has.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                 cutVer = CURRVERSION;
            }

			if (cutVer < BASEVERSION)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
												// The do/while(false) block runs once, and every
												// failure leaves it through an early return.
												do 
			{ 
				{ 										
				// The length is written before it is range-checked. A rejected value such as -1 or
				// 2000 is therefore already in destBuf when the error is returned.
				iRet = destBuf.writeInt32(this.iLen);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
				if (this.iLen < 0)
				{
					return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
												if (this.iLen > 1024)
				{
									return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
																
				// One byte is written per used slot, so iLen 3 produces the 32-bit length followed
				// by 3 bytes.
				for (int i = 0; i < this.iLen; ++i)
				{
					iRet = destBuf.writeInt8(this.szData[i]);
					if (iRet != ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
				}
			} while(false); 
			
								
			return iRet;
		}

		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
			uint cutVer)
		{ 
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.unpack(ref srcBuf,cutVer); 
			// usedSize is reported even when the inner unpack fails partway.
			usedSize = srcBuf.getUsedSize(); 
			 
			return iRet; 
		}
				 
	  	public ErrorType unpack(ref TdrReadBuf srcBuf,
    		uint cutVer)
	  	{									
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION)
            {
                 cutVer = CURRVERSION;
            }

			if (cutVer < BASEVERSION)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
												do 
			{ 
				{ 																
				// iLen is stored in the field before the checks. After a rejected length such as
				// -5, the object therefore keeps -5.
				iRet = srcBuf.readInt32(ref this.iLen);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
				if (this.iLen < 0)
				{
					return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
												if (this.iLen > 1024)
				{
									return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
																
				// Only the first iLen slots are overwritten. Unpacking 2 bytes after an earlier 5
				// leaves slots 2 to 4 holding the earlier bytes.
				for (int i = 0; i < this.iLen; ++i)
				{
					iRet = srcBuf.readInt8(ref this.szData[i]);
					if (iRet != ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
				}
			} while(false); 
			
								
			return iRet;
		}

		public ErrorType load(ref byte[] buffer, int size, ref int usedSize,
			uint cutVer)
		{
			// Uses the same array checks as unpack, and usedSize is assigned whatever the inner
			// load returns.
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.load(ref srcBuf,cutVer); 
			usedSize = srcBuf.getUsedSize(); 
				
			return iRet; 
		}
				 
	  	public ErrorType load(ref TdrReadBuf srcBuf, 
    		uint cutVer)
	  	{									
			// Only load calls disableEndian on the source buffer, before it reads the length.
			srcBuf.disableEndian();
			ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION)
            {
                 cutVer = CURRVERSION;
            }

			if (cutVer < BASEVERSION)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
												do 
			{ 
				{ 																
				iRet = srcBuf.readInt32(ref this.iLen);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
																
				// All 1024 slots are read whatever iLen holds, and iLen is not range-checked here.
				// A load of a record with iLen 3 still reads the length plus 1024 bytes.
				for (int i = 0; i < 1024; ++i)
				{
					iRet = srcBuf.readInt8(ref this.szData[i]);
					if (iRet != ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
				}
			} while(false); 
			
								
			return iRet;
		}
 	
		/// <summary>
		/// buffer receives the visual text even when printing stopped with an error.
		/// </summary>
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{ 
			TdrVisualBuf destBuf = new TdrVisualBuf(); 

   			ErrorType iRet = this.visualize(ref destBuf,indent,separator); 
			
			buffer = destBuf.getVisualBuf(); 
			 
			return iRet; 
		}
	
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent,
        	char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
							
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLen]", "{0:d}", this.iLen);
			if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The range checks run after iLen has been printed, so an invalid length still shows
			// in the output before the error is returned.
			if (this.iLen < 0)
			{
				return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
						if (this.iLen > 1024)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
						
			// printArray is given iLen as the count, and the loop then appends each used byte in
			// 0x{0:x2} form. For example, bytes 1 and 16 appear as 0x01 and 0x10.
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[szData]", this.iLen);
            if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			for (int i = 0; i < this.iLen; ++i)
			{
                    iRet = destBuf.sprintf("0x{0:x2}",this.szData[i]);
				    if(ErrorType.TDR_NO_ERROR != iRet)
				    {
					    return iRet;
				    } 
			}
            // One separator character closes the array output. With iLen 0, only this separator
            // follows the array header.
            iRet = destBuf.sprintf("{0}",separator);
            if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            						
												
			return iRet;
	    }

		/// <summary>
		/// Validates and wraps the array, but the inner overload always decides the result.
		/// </summary>
		public ErrorType getSizeInfo(byte[] buffer, int size,
            ref uint sizeInfo)
		{
			if(0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 


			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
			 
			return iRet; 
		}
				 
	    public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	  	{					

            // No size info is defined for this record. Every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed in.
            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
		 
  	}  // DT_MISC_INFO_BLOB
}
