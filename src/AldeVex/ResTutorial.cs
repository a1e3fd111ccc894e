/*
 * Serializes a record made of an unsigned ID, four bounded C strings, a byte flag, a count and up
 * to five unsigned entries through the TDR buffer types, and renders it as labelled text. pack
 * writes each string as a 4-byte length slot followed by its bytes and a zero, patching the slot
 * once the size is known. unpack reads that prefix and checks it against capacity, bytes left and
 * the terminator position. dwChestNum decides how many ChestIdList entries pack and unpack move,
 * while load always reads five and takes each string by capacity. The byte-array overloads check
 * the array and delegate to the buffer overloads, which use the public fields directly.
 */
namespace AldeVex
{
	using System;
	using tsf4g_tdr_csharp;

	public class ResTutorial : tsf4g_csharp_interface
	{
		public ResTutorial()
		{
			// These sizes are the capacities the serializers enforce, each including the
			// terminator: 32 for szName and szChapterName, 128 for szIcon and szDesc, and five
			// slots for ChestIdList.
			szName = new byte[32];
			szChapterName = new byte[32];
			szIcon = new byte[128];
			szDesc = new byte[128];
			ChestIdList = new uint[5];
		}
		
		/// <summary>
		/// Both versions are 1, so every iCutVer normalizes to 1 and the version-too-small checks
		/// below cannot fail.
		/// </summary>
		public static readonly uint BASEVERSION = 1;		
		public static readonly uint CURRVERSION = 1;		
		
		/// <summary>
		/// Returns no error and changes nothing, because the constructor has already allocated
		/// every array.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			return iRet;						
		}

		/// <summary>
		/// Rejects a null or empty array, or a size beyond its length. buffer and iUsedSize change
		/// only when packing succeeds.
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
		/// Wire order is dwID, szName, szChapterName, szIcon, szDesc, bSwitch, dwChestNum, then
		/// dwChestNum entries of ChestIdList, and unpack reads them in that order. A failing write
		/// returns immediately, with the earlier fields already in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint iCutVer)				
		{															
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;						
			// A zero cut version, or one above CURRVERSION, becomes CURRVERSION; for example, 3
			// becomes 1.
			if (0 == iCutVer || CURRVERSION < iCutVer)			
			{														
				iCutVer = CURRVERSION;				
			}														
			                           
			if (BASEVERSION > iCutVer)						
			{														
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;				
			}														
			

			iRet = destBuf.writeUInt32(dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		   	{
		       	return iRet;
		   	}


			// Each string block reserves a 4-byte slot at the current offset, writes the content
			// and a zero, then overwrites the slot with the byte count measured from just after
			// the slot.
			Int32 iPackId_szName = destBuf.getUsedSize ();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
			Int32 iPackBegin_szName = destBuf.getUsedSize ();
			Int32 iCstrLen_szName = TdrTypeUtil.cstrlen(szName);
			// A 32-byte field holds at most 31 content bytes, because a cstrlen of 32 or more
			// leaves no room for the terminator.
			if (iCstrLen_szName >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szName, iCstrLen_szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminator is written by hand because writeCString received only the content
			// length.
			iRet = destBuf.writeUInt8 (0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			
			// For szName = "Intro" the count is 5 + 1 = 6, so this block occupies 4 + 6 = 10
			// bytes.
			Int32 iPackCount_szName = destBuf.getUsedSize() - iPackBegin_szName;
			iRet = destBuf.writeUInt32((UInt32) iPackCount_szName, iPackId_szName);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}



			// Uses the same slot-then-patch layout as szName, with the same limit of 31 content
			// bytes.
			Int32 iPackId_szChapterName = destBuf.getUsedSize ();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
			Int32 iPackBegin_szChapterName = destBuf.getUsedSize ();
			Int32 iCstrLen_szChapterName = TdrTypeUtil.cstrlen(szChapterName);
			if (iCstrLen_szChapterName >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szChapterName, iCstrLen_szChapterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 (0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			
			Int32 iPackCount_szChapterName = destBuf.getUsedSize() - iPackBegin_szChapterName;
			iRet = destBuf.writeUInt32((UInt32) iPackCount_szChapterName, iPackId_szChapterName);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}



			Int32 iPackId_szIcon = destBuf.getUsedSize ();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
			Int32 iPackBegin_szIcon = destBuf.getUsedSize ();
			Int32 iCstrLen_szIcon = TdrTypeUtil.cstrlen(szIcon);
			// szIcon allows up to 127 content bytes because its array holds 128.
			if (iCstrLen_szIcon >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szIcon, iCstrLen_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 (0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			
			Int32 iPackCount_szIcon = destBuf.getUsedSize() - iPackBegin_szIcon;
			iRet = destBuf.writeUInt32((UInt32) iPackCount_szIcon, iPackId_szIcon);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}



			// Uses the same layout for szDesc, with the 128-byte limit matching its array.
			Int32 iPackId_szDesc = destBuf.getUsedSize ();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			
			Int32 iPackBegin_szDesc = destBuf.getUsedSize ();
			Int32 iCstrLen_szDesc = TdrTypeUtil.cstrlen(szDesc);
			if (iCstrLen_szDesc >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szDesc, iCstrLen_szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8 (0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			
			Int32 iPackCount_szDesc = destBuf.getUsedSize() - iPackBegin_szDesc;
			iRet = destBuf.writeUInt32((UInt32) iPackCount_szDesc, iPackId_szDesc);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}



			// bSwitch is written as a single byte with no length prefix.
			iRet = destBuf.writeUInt8(bSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		   	{
		       	return iRet;
		   	}


			iRet = destBuf.writeUInt32(dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		   	{
		       	return iRet;
		   	}

			// Only the first dwChestNum entries are written, and the count is capped at the
			// five-slot array. With dwChestNum = 3, the list adds three 4-byte values after the
			// count.
			if (5 < dwChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (long i = 0; i<dwChestNum; ++i)
		  	{
		  		iRet = destBuf.writeUInt32(ChestIdList[i]);
		  		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
					return iRet;
		  		}
			}

			return iRet;														
		}														
		

		
		
		/// <summary>
		/// iUsedSize reports srcBuf.getUsedSize() whether unpack succeeded or not.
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
		/// Reads directly into the public fields, so a failure partway through leaves earlier
		/// fields holding new values and later ones holding old values.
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
			

			iRet = srcBuf.readUInt32(ref dwID);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			// The prefix is checked before it is used: it must not exceed the bytes left, must not
			// exceed szName's 32-byte array, and must be at least 1 so the index prefix − 1 below
			// is valid.
			UInt32 info_szName = 0;
			iRet = srcBuf.readUInt32(ref info_szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			if (info_szName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)info_szName > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if ((Int32)1 > info_szName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szName, (Int32) info_szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The byte at prefix − 1 must be zero, and the first zero must sit exactly there. A
			// prefix of 6 for "Intro\0" passes (5 + 1 = 6). Six bytes of "Hi\0\0\0\0" give 2 + 1 =
			// 3 and are rejected as a conflict.
			if (0 != szName[(Int32)info_szName - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			Int32 iCStrLen_szName = TdrTypeUtil.cstrlen(szName) + 1;
			if (info_szName != iCStrLen_szName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// szChapterName goes through the same checks against its own 32-byte array, so a
			// prefix of 33 is rejected as too big.
			UInt32 info_szChapterName = 0;
			iRet = srcBuf.readUInt32(ref info_szChapterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			if (info_szChapterName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)info_szChapterName > szChapterName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if ((Int32)1 > info_szChapterName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szChapterName, (Int32) info_szChapterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 != szChapterName[(Int32)info_szChapterName - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			Int32 iCStrLen_szChapterName = TdrTypeUtil.cstrlen(szChapterName) + 1;
			if (info_szChapterName != iCStrLen_szChapterName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// szIcon's checks compare against its 128-byte array, so prefixes from 1 to 128 are
			// accepted.
			UInt32 info_szIcon = 0;
			iRet = srcBuf.readUInt32(ref info_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			if (info_szIcon > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)info_szIcon > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if ((Int32)1 > info_szIcon)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szIcon, (Int32) info_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 != szIcon[(Int32)info_szIcon - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			Int32 iCStrLen_szIcon = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (info_szIcon != iCStrLen_szIcon)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// These checks use the destination array's length. Resizing an array in the
			// constructor therefore changes the range accepted here, but not the literal limits in
			// pack and load.
			UInt32 info_szDesc = 0;
			iRet = srcBuf.readUInt32(ref info_szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			if (info_szDesc > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)info_szDesc > szDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if ((Int32)1 > info_szDesc)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szDesc, (Int32) info_szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 != szDesc[(Int32)info_szDesc - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			Int32 iCStrLen_szDesc = TdrTypeUtil.cstrlen(szDesc) + 1;
			if (info_szDesc != iCStrLen_szDesc)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// bSwitch is one byte with no length check.
			iRet = srcBuf.readUInt8(ref bSwitch);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			iRet = srcBuf.readUInt32(ref dwChestNum);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}

			// The count is checked against 5 before any entry is read, so dwChestNum = 6 returns
			// TDR_ERR_REFER_SURPASS_COUNT without touching ChestIdList. Slots past the count keep
			// their previous values.
			if (5 < dwChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (long i = 0; i<dwChestNum; ++i)
		  	{
		  		iRet = srcBuf.readUInt32(ref ChestIdList[i]);
		  		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
					return iRet;
		  		}
			}

			return iRet;	
		}

		/// <summary>
		/// Does the same array checks as the other wrappers, and sets iUsedSize even when load
		/// fails.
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
		/// Unlike unpack, load calls disableEndian on the buffer before any read. It reads each
		/// string by passing the array capacity to readCString instead of reading a length prefix,
		/// and it does no terminator or length checks.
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
			

			iRet = srcBuf.readUInt32(ref dwID);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			// szName is read with length 32, the same as its array, so readCString's target
			// already fits the count.
			Int32 info_szName = 32;
			iRet = srcBuf.readCString(ref szName, info_szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			Int32 info_szChapterName = 32;
			iRet = srcBuf.readCString(ref szChapterName, info_szChapterName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			Int32 info_szIcon = 128;
			iRet = srcBuf.readCString(ref szIcon, info_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			// szDesc is read with length 128, matching its array.
			Int32 info_szDesc = 128;
			iRet = srcBuf.readCString(ref szDesc, info_szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			iRet = srcBuf.readUInt8(ref bSwitch);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}


			// dwChestNum is stored here but does not bound the loop below.
			iRet = srcBuf.readUInt32(ref dwChestNum);
		  	if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  	{
				return iRet;
		  	}

			// All five ChestIdList slots are read, whatever dwChestNum holds.
			for (long i = 0; i< 5; ++i)
		  	{
		  		iRet = srcBuf.readUInt32(ref ChestIdList[i]);
		  		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
					return iRet;
		  		}
			}

			return iRet;
		}														
		
		/// <summary>
		/// A fresh TdrVisualBuf is created, and its text is copied into buffer even after a failed
		/// print.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)			
		{															
			TdrVisualBuf destBuf = new TdrVisualBuf();							
														
			TdrError.ErrorType iRet = visualize(ref destBuf, indent,separator);						
			buffer = destBuf.getVisualBuf();									
														
			return iRet;													
		}
														
		
		/// <summary>
		/// Prints the fields in wire order with bracketed labels. bSwitch uses two-digit hex, so 10
		/// prints as "0x0a"; the other integers print in decimal.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwID]", "{0:d}", dwID);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);							
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterName]", szChapterName);							
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);							
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);							
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}
															
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bSwitch]", "0x{0:x2}", bSwitch);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwChestNum]", "{0:d}", dwChestNum);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
			
			// The count is checked before printing, so the loop cannot index past ChestIdList.
			// With dwChestNum = 2 and entries 7 and 9, the output is the printArray header, then "
			// 7 9", then one separator.
			if (5 < dwChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[ChestIdList]",dwChestNum);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                    
		    {                                                               
		        return iRet;            
		    }
		    for (long i = 0; i< dwChestNum; ++i)
		    {
		   			iRet = destBuf.sprintf(" {0:d}", ChestIdList[i]);
		   			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                   
		   			{                                                              
						return iRet;            
		   			}
			}

			// A single separator closes the ChestIdList line after its entries.
			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)					
			{																
				return iRet;			
			}																
																			
			return iRet;													
		}
		        
		/// <summary>
		/// Checks the array size and wraps it, then returns the buffer overload's result unchanged.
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)				
		{															
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;		
		}		
		public uint dwID; 							
		public Byte[] szName;			
		public Byte[] szChapterName;			
		public Byte[] szIcon;			
		public Byte[] szDesc;			
		public Byte bSwitch; 							
		/// <summary>
		/// dwChestNum is how many ChestIdList slots pack, unpack and visualize use, and it must not
		/// exceed 5 for those methods to succeed.
		/// </summary>
		public uint dwChestNum; 							
		public uint[] ChestIdList; 			
	}

}
