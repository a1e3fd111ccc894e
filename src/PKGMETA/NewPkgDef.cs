/*
 * Packs, unpacks, loads and prints three record types through tsf4g_tdr_csharp buffers, and
 * reports every failure as an ErrorType code rather than an exception. DT_ENDLESS_RANK holds up to
 * 300 DT_PLAYER_SHARE_DATA entries counted by wNum, and gives each entry the same version in turn.
 * The two blob types each hold an sbyte array whose used prefix is counted by iLen. Each byte[]
 * overload checks the array, wraps it in a read, write or visual buffer and forwards to the buffer
 * overload, which does the work and returns at the first error.
 */
using tsf4g_tdr_csharp; 
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;
 
 
namespace PKGMETA
{ 
	/// <summary>
	/// Fixed-capacity ranking list: pack, unpack and visualize use only the first wNum of the 300
	/// slots in astItems.
	/// </summary>
	public class DT_ENDLESS_RANK : tsf4g_csharp_interface 
	{ 
		/// <summary>
		/// Count of used slots, stored on the wire as an unsigned 16-bit value; pack, unpack and
		/// visualize reject values above 300, but load does not.
		/// </summary>
		public  ushort wNum;
		/// <summary>
		/// The capacity of 300 appears as a literal in the constructor, construct, every count
		/// check and load, and all of them must stay in step.
		/// </summary>
		public  DT_PLAYER_SHARE_DATA[]	astItems;

		/// <summary>
		/// Fills all 300 slots up front, so the pack, unpack and load loops can index any slot
		/// without a null check.
		/// </summary>
		public DT_ENDLESS_RANK()
		{ 
			astItems = new DT_PLAYER_SHARE_DATA[300];
			for ( int i = 0; i < 300; ++i) 
			{ 
				 astItems[i] = new DT_PLAYER_SHARE_DATA();
			} 
		}

		/// <summary>
		/// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION (for example, 7 becomes 3),
		/// and that value is passed unchanged to each item.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 3;

		/// <summary>
		/// Resets the count to zero and asks each item to reset itself, stopping at the first item
		/// that reports an error; items after it keep their old state.
		/// </summary>
		public ErrorType construct () 
		{ 
			ErrorType iRet = ErrorType.TDR_NO_ERROR; 
			this.wNum = 0;
			for ( int i = 0; i < 300; ++i) 
			{ 
				iRet = this.astItems[i].construct();
				if(iRet != ErrorType.TDR_NO_ERROR)
				{ 
					 return iRet;
				} 
			} 
			return iRet; 
		} 

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array; buffer and usedSize are
		/// updated only when packing succeeds.
		/// </summary>
		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize,
			uint cutVer)
		{ 
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size) ; 
			 
    		ErrorType iRet = this.pack(ref destBuf,cutVer); 
			 
			if(ErrorType.TDR_NO_ERROR == iRet)
			{ 
    			// buffer is reassigned from the write buffer, so the caller should read the packed
    			// bytes through the returned reference.
    			buffer = destBuf.getBeginPtr();
       			usedSize = destBuf.getUsedSize();
			} 

			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Writes the count, then wNum items packed with the same normalized cutVer; unused slots
	  	/// are not written, so the output size depends on wNum.
	  	/// </summary>
	  	public ErrorType pack(ref TdrWriteBuf destBuf,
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
				// The count is written before the range test below, so a count above 300 fails
				// after its two bytes are already in destBuf.
				iRet = destBuf.writeUInt16(this.wNum);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
				if (this.wNum > 300)
				{
									return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
																
				// Example: with wNum 2, only astItems[0] and astItems[1] follow the count.
				for (int i = 0; i < this.wNum; ++i)
				{
					iRet = this.astItems[i].pack(ref destBuf,cutVer);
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
		/// Unlike pack, this sets usedSize even when unpacking fails, so it shows how far reading
		/// got.
		/// </summary>
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
			uint cutVer)
		{ 
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.unpack(ref srcBuf,cutVer); 
			usedSize = srcBuf.getUsedSize(); 
			 
			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Mirrors pack: it reads the count, checks it against 300, then reads that many items into
	  	/// the existing slots; slots from wNum on keep what they held before.
	  	/// </summary>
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
				iRet = srcBuf.readUInt16(ref this.wNum);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
				// wNum is assigned before this check, so after TDR_ERR_REFER_SURPASS_COUNT the
				// object still holds the out-of-range count.
				if (this.wNum > 300)
				{
									return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
																
				for (int i = 0; i < this.wNum; ++i)
				{
					iRet = this.astItems[i].unpack(ref srcBuf,cutVer);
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
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.load(ref srcBuf,cutVer); 
			usedSize = srcBuf.getUsedSize(); 
				
			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Reads a fixed-size image: after the count, all 300 items are loaded whatever the count
	  	/// is, and wNum is not range-checked.
	  	/// </summary>
	  	public ErrorType load(ref TdrReadBuf srcBuf, 
    		uint cutVer)
	  	{									
			// Changes the read buffer's byte-order handling before anything is read; only load
			// does this, unpack does not.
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
				iRet = srcBuf.readUInt16(ref this.wNum);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
																
				// Example: a stored count of 5 still consumes 300 item images, so the input must
				// hold the full array.
				for (int i = 0; i < 300; ++i)
				{
					iRet = this.astItems[i].load(ref srcBuf,cutVer);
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
		/// Returns the visual buffer's text even if visualization stopped on an error, so partial
		/// output is kept.
		/// </summary>
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{ 
			TdrVisualBuf destBuf = new TdrVisualBuf(); 

   			ErrorType iRet = this.visualize(ref destBuf,indent,separator); 
			
			buffer = destBuf.getVisualBuf(); 
			 
			return iRet; 
		}
	
		/// <summary>
		/// Prints wNum, then for each used slot an indexed "[astItems]" line followed by that
		/// item's own output.
		/// </summary>
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent,
        	char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
							
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wNum]", "{0:d}", this.wNum);
			if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The range check comes after printing, so an out-of-range count appears in the text
			// before the error is returned.
			if (this.wNum > 300)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
						
						
			for (int i = 0; i < this.wNum; ++i)
			{
	            // A null slot is skipped, and no index line is printed for it.
	            if (this.astItems[i] != null)
				{
					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astItems]",i, true);
					if(ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					// A negative indent is passed down unchanged; otherwise items go one level
					// deeper, so indent 2 prints them at 3.
					if (0 > indent)
					{
						iRet = this.astItems[i].visualize(ref destBuf,indent,separator);
					}
					else
					{
						iRet = this.astItems[i].visualize(ref destBuf,indent+1,separator);
					}

					if(ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
												
			return iRet;
	    }

		/// <summary>
		/// Checks the array length and the size bound, then returns whatever the overload below
		/// returns.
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
				 
	    /// <summary>
	    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged, so
	    /// this type supplies no size prefix.
	    /// </summary>
	    public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	  	{					

            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
		 
  	}  // DT_ENDLESS_RANK

	/// <summary>
	/// Length-prefixed byte blob with capacity 1024: iLen counts how many leading bytes of szData
	/// are in use.
	/// </summary>
	public class DT_ROLE_INFO_BLOB : tsf4g_csharp_interface 
	{ 
		public  int iLen;
		/// <summary>
		/// Allocated at 1024 in the constructor; the same figure is a literal in the pack, unpack,
		/// load and visualize checks.
		/// </summary>
		public  sbyte[]	szData;

		public DT_ROLE_INFO_BLOB()
		{ 
			szData = new sbyte[1024];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing and succeeds; iLen and szData keep their current values.
		/// </summary>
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
			 
			if(ErrorType.TDR_NO_ERROR == iRet)
			{ 
    			buffer = destBuf.getBeginPtr();
       			usedSize = destBuf.getUsedSize();
			} 

			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Writes iLen as a 32-bit integer, then exactly iLen bytes. A negative length gives
	  	/// TDR_ERR_MINUS_REFER_VALUE and one over 1024 gives TDR_ERR_REFER_SURPASS_COUNT, both
	  	/// after the length has been written.
	  	/// </summary>
	  	public ErrorType pack(ref TdrWriteBuf destBuf,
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
																
				// Example: with iLen 3, the length is followed by szData[0], szData[1] and
				// szData[2]; bytes from index 3 on are not written.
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
			usedSize = srcBuf.getUsedSize(); 
			 
			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Reads the length, requires it to lie in 0..1024, then reads that many bytes; bytes past
	  	/// iLen keep old contents, and a failed check leaves the bad length in iLen.
	  	/// </summary>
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
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.load(ref srcBuf,cutVer); 
			usedSize = srcBuf.getUsedSize(); 
				
			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Reads the length, then all 1024 bytes without checking the length, so the input must
	  	/// hold the whole array.
	  	/// </summary>
	  	public ErrorType load(ref TdrReadBuf srcBuf, 
    		uint cutVer)
	  	{									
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
 	
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{ 
			TdrVisualBuf destBuf = new TdrVisualBuf(); 

   			ErrorType iRet = this.visualize(ref destBuf,indent,separator); 
			
			buffer = destBuf.getVisualBuf(); 
			 
			return iRet; 
		}
	
		/// <summary>
		/// Prints iLen and checks it as pack does, then prints the used bytes as hex and ends with
		/// one separator.
		/// </summary>
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent,
        	char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
							
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLen]", "{0:d}", this.iLen);
			if(ErrorType.TDR_NO_ERROR != iRet)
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
						
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[szData]", this.iLen);
            if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			for (int i = 0; i < this.iLen; ++i)
			{
                    // Bytes are printed back to back with no separator, so the values 1 and 16
                    // appear as "0x010x10".
                    iRet = destBuf.sprintf("0x{0:x2}",this.szData[i]);
				    if(ErrorType.TDR_NO_ERROR != iRet)
				    {
					    return iRet;
				    } 
			}
            iRet = destBuf.sprintf("{0}",separator);
            if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            						
												
			return iRet;
	    }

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

            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
		 
  	}  // DT_ROLE_INFO_BLOB

	/// <summary>
	/// Same layout and rules as DT_ROLE_INFO_BLOB, with a capacity of 30720 bytes.
	/// </summary>
	public class DT_PLAYER_NEW_PKG_BLOB : tsf4g_csharp_interface 
	{ 
		public  int iLen;
		public  sbyte[]	szData;

		public DT_PLAYER_NEW_PKG_BLOB()
		{ 
			// The 30720 capacity is repeated as a literal in every check and in load.
			szData = new sbyte[30720];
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
				iRet = destBuf.writeInt32(this.iLen);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
				if (this.iLen < 0)
				{
					return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
												// This bound equals the array size set in the
												// constructor, which keeps the loop below inside
												// szData.
												if (this.iLen > 30720)
				{
									return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
																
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
			usedSize = srcBuf.getUsedSize(); 
			 
			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Unlike load, this consumes only iLen bytes, so a blob with iLen 10 reads the length and
	  	/// then 10 bytes.
	  	/// </summary>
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
				iRet = srcBuf.readInt32(ref this.iLen);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
 				    return iRet;
				}
				if (this.iLen < 0)
				{
					return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
												if (this.iLen > 30720)
				{
									return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
																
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
			if(buffer==null||0==buffer.GetLength(0)||size>buffer.GetLength(0))
			{ 
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
			} 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

   			ErrorType iRet = this.load(ref srcBuf,cutVer); 
			usedSize = srcBuf.getUsedSize(); 
				
			return iRet; 
		}
				 
	  	/// <summary>
	  	/// Consumes the length and all 30720 bytes whatever iLen holds, so load and unpack expect
	  	/// input of different sizes for the same iLen.
	  	/// </summary>
	  	public ErrorType load(ref TdrReadBuf srcBuf, 
    		uint cutVer)
	  	{									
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
																
				for (int i = 0; i < 30720; ++i)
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
 	
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{ 
			TdrVisualBuf destBuf = new TdrVisualBuf(); 

   			ErrorType iRet = this.visualize(ref destBuf,indent,separator); 
			
			buffer = destBuf.getVisualBuf(); 
			 
			return iRet; 
		}
	
		/// <summary>
		/// With iLen 0, the output is only the length line, the array header and the closing
		/// separator.
		/// </summary>
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent,
        	char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
							
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLen]", "{0:d}", this.iLen);
			if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (this.iLen < 0)
			{
				return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
						if (this.iLen > 30720)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
						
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
            iRet = destBuf.sprintf("{0}",separator);
            if(ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            						
												
			return iRet;
	    }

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
				 
	    /// <summary>
	    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, as the other two types do.
	    /// </summary>
	    public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	  	{					

            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
		 
  	}  // DT_PLAYER_NEW_PKG_BLOB
 	 
} // namespace PKGMETA
