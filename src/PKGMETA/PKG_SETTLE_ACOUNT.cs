/*
 * Two message types, a request with chapter and task identifiers, score, gold, combo, an item
 * list, a task list, up to five condition values and a timestamp, and a response with the same
 * identifiers, a result code, current gold and a list of per-item results, are turned into bytes
 * and back. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * delegates to the overload that takes the buffer object. pack and unpack walk the fields in
 * declaration order and pass the same buffer into each nested element's own pack or unpack, so
 * both sides must keep the same field order. load reads the same fields but always reads every
 * array slot, and visualize renders the fields as text.
 */
using tsf4g_tdr_csharp;
namespace PKGMETA{
public class CS_PKG_SETTLE_ACOUNT_REQ  : tsf4g_csharp_interface 
{
	/// <summary>
	/// Fills all 20 item slots and all 70 task slots up front, so pack, unpack and load can index
	/// any element below the caps without a null check. The caps checked later match these lengths
	/// exactly.
	/// </summary>
	public CS_PKG_SETTLE_ACOUNT_REQ ()
	{
		astItems = new DT_ITEM_INFO[20];
		for( int i=0;i < 20;i++)
		{
			astItems[i] = new DT_ITEM_INFO();
		}
		astTasks = new DT_TASK_MSG[70];
		for( int i=0;i < 70;i++)
		{
			astTasks[i] = new DT_TASK_MSG();
		}
		ChCondValue = new int[5];
	}
	public uint dwChapterType;
	public uint dwChapterId;
	public uint dwTaskId;
	public uint dwScore;
	public uint dwGetGold;
	public uint dwCombo;
	/// <summary>
	/// Number of leading astItems entries that pack and unpack handle; anything above 20 is
	/// rejected with TDR_ERR_REFER_SURPASS_COUNT.
	/// </summary>
	public ushort wItemCount;
	public DT_ITEM_INFO[] astItems; /* [20] */
	/// <summary>
	/// Used entries of astTasks, capped at 70 by the checks in pack, unpack and visualize.
	/// </summary>
	public uint dwTaskCount;
	public DT_TASK_MSG[] astTasks; /* [70] */
	/// <summary>
	/// Used entries of ChCondValue, capped at 5; only that many ints are written or read by pack
	/// and unpack.
	/// </summary>
	public uint dwCondCount;
	public int[] ChCondValue; /* [5] */
	public uint dwTimeStamp;
		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load every cutVer ends as 1:
		/// 0 becomes 1, 7 becomes 1, and 1 stays. The too-small return is reachable only if these
		/// constants change.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns TDR_NO_ERROR and leaves every field as the constructor set it.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// On success the caller's buffer is set from destBuf.getBeginPtr() and usedSize to the
		/// bytes written. On any error both stay as they were, even though some bytes may already
		/// have been written into the array.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,
									ref int	usedSize, 
									uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array; a size smaller than
			// the array is accepted and limits how much the write buffer may use.
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
			   	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes fields in declaration order. Each count is written before its cap is checked, so
		/// a wItemCount of 21 puts the count into destBuf and then returns
		/// TDR_ERR_REFER_SURPASS_COUNT without writing any items.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		                                uint cutVer)
		{
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Clamps the requested cut version: 0 or anything above CURRVERSION means the
				// current version. The clamped value is passed to every nested element's pack.
				if ((0 == cutVer) || (CURRVERSION < cutVer))
				{
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
		
		        iRet = destBuf.writeUInt32(dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwScore);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwGetGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwCombo);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt16(wItemCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(20 < wItemCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Only the first wItemCount items go out. With wItemCount 3, items 0 to 2 are
				// packed and slots 3 to 19 are ignored whatever they hold.
				for (int i = 0; i < wItemCount; i ++)
				{
					iRet = astItems[i].pack(ref destBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = destBuf.writeUInt32(dwTaskCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(70 < dwTaskCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i = 0; i < dwTaskCount; i ++)
				{
					iRet = astTasks[i].pack(ref destBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = destBuf.writeUInt32(dwCondCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(5 < dwCondCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Each condition value is written as a signed 32-bit int. With dwCondCount 2, two
				// ints follow the count and the remaining three slots are not written.
				for (int i = 0; i < dwCondCount; i ++)
				{
					iRet = destBuf.writeInt32(ChCondValue[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = destBuf.writeUInt32(dwTimeStamp);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when unpack fails, so it then shows how far reading
		/// got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,
									ref int	usedSize, 
									uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
			   	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
		}

		/// <summary>
		/// Reads in the same order pack writes. A count above its cap stops the read with
		/// TDR_ERR_REFER_SURPASS_COUNT, but the out-of-range count has already been stored in the
		/// field, and earlier fields keep the values they just read.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
		                                uint cutVer)
		{
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
				if ((0 == cutVer) || (CURRVERSION < cutVer))
				{
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwScore);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwGetGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwCombo);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt16(ref wItemCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(20 < wItemCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Decodes into the preallocated elements in place, so slots past wItemCount keep
				// whatever they held before this call.
				for (int i = 0; i < wItemCount; i ++)
				{
					iRet = astItems[i].unpack(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = srcBuf.readUInt32(ref dwTaskCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(70 < dwTaskCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i = 0; i < dwTaskCount; i ++)
				{
					iRet = astTasks[i].unpack(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = srcBuf.readUInt32(ref dwCondCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(5 < dwCondCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i = 0; i < dwCondCount; i ++)
				{
					// Writes straight into the array slot through ref; with dwCondCount 5 all five
					// slots are overwritten, with 0 none are.
					iRet = srcBuf.readInt32(ref ChCondValue[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = srcBuf.readUInt32(ref dwTimeStamp);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        return iRet;
		}

		/// <summary>
		/// Same wrapping as unpack: validates the array, reads from the first size bytes and always
		/// reports the consumed size in usedSize.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer,int size,
									ref int	usedSize, 
									uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
			   	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
		}

		/// <summary>
		/// Fixed-layout read: after the counts, every slot of each array is read, 20 items, 70
		/// tasks and 5 ints, whatever the counts say. The counts are stored but neither checked nor
		/// used here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		                                uint cutVer)
		{
		       	// disableEndian is called on srcBuf before the first field, and the same srcBuf is
		       	// handed to each nested load below, so every read in this pass uses the mode it
		       	// sets.
		       	srcBuf.disableEndian();
				
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
				if ((0 == cutVer) || (CURRVERSION < cutVer))
				{
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwScore);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwGetGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwCombo);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt16(ref wItemCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// Reads all 20 item slots even when wItemCount is 0, so input for load must always
				// contain the full array.
				for (int i = 0; i < 20; i ++)
				{
					iRet = astItems[i].load(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = srcBuf.readUInt32(ref dwTaskCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// All 70 task slots are read regardless of dwTaskCount.
				for (int i = 0; i < 70; i ++)
				{
					iRet = astTasks[i].load(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = srcBuf.readUInt32(ref dwCondCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// All 5 condition ints are read regardless of dwCondCount.
				for (int i = 0; i < 5; i ++)
				{
					iRet = srcBuf.readInt32(ref ChCondValue[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = srcBuf.readUInt32(ref dwTimeStamp);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        return iRet;
		}
		/// <summary>
		/// Builds a fresh TdrVisualBuf, fills it through the overload below and hands back its text
		/// even when an error stopped the output partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
				return iRet;
		}
		/// <summary>
		/// Prints each scalar with printVariable in field order. For each array, at most the
		/// counted entries are printed, and the cap checks return an error after the count line has
		/// already been printed.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterType]",
		                        "{0:d}",dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterId]",
		                        "{0:d}",dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskId]",
		                        "{0:d}",dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]",
		                        "{0:d}",dwScore);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGetGold]",
		                        "{0:d}",dwGetGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCombo]",
		                        "{0:d}",dwCombo);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wItemCount]",
		                        "{0:d}",wItemCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(20 < wItemCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for(int i=0;i < wItemCount; i++)
				{
					// The constructor fills every slot, so an entry is skipped only if a caller
					// has set it to null.
					if (null == astItems[i])
					{
						continue;
					}
					
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]",i,true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					
					// A negative indent is passed to nested elements unchanged, while zero or more
					// is deepened by one per level; indent 2 prints each item's fields at 3.
					if (0 > indent)
					{
						iRet = astItems[i].visualize(ref destBuf,indent,separator);
					}
					else
					{
						iRet = astItems[i].visualize(ref destBuf,indent + 1,separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskCount]",
		                        "{0:d}",dwTaskCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(70 < dwTaskCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for(int i=0;i < dwTaskCount; i++)
				{
					if (null == astTasks[i])
					{
						continue;
					}
					
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTasks]",i,true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					
					if (0 > indent)
					{
						iRet = astTasks[i].visualize(ref destBuf,indent,separator);
					}
					else
					{
						iRet = astTasks[i].visualize(ref destBuf,indent + 1,separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCondCount]",
		                        "{0:d}",dwCondCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(5 < dwCondCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// The condition values go on one line: printArray writes the header, the loop
				// appends each value after a space and the separator closes the line. With
				// dwCondCount 2 and values 4 and 9, " 4 9" follows the header.
				iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[ChCondValue]",dwCondCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				for (int i = 0; i < dwCondCount; i ++)
				{
					iRet = destBuf.sprintf(" {0:d}", ChCondValue[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
				iRet = destBuf.sprintf("{0}",separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimeStamp]",
		                        "{0:d}",dwTimeStamp);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        return iRet;
		}	
		/// <summary>
		/// Unlike the other byte-array overloads, this one has no null test, so a null buffer
		/// reaches GetLength. It then delegates to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
				}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers get
		/// no size from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
		   	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
/// <summary>
/// Mirrors the request's structure with one counted list of 20 DT_USE_ITEM_RSP entries and no
/// trailing fields after it.
/// </summary>
public class SC_PKG_SETTLE_ACOUNT_RSP  : tsf4g_csharp_interface 
{
	/// <summary>
	/// Preallocates all 20 result slots, so the wCount loops can index any slot below the cap.
	/// </summary>
	public SC_PKG_SETTLE_ACOUNT_RSP ()
	{
		astResults = new DT_USE_ITEM_RSP[20];
		for( int i=0;i < 20;i++)
		{
			astResults[i] = new DT_USE_ITEM_RSP();
		}
	}
	public uint dwChapterType;
	public uint dwChapterId;
	public uint dwTaskId;
	/// <summary>
	/// This field shares its name with the local error variable used in every method, so those
	/// methods reach it as this.iRet. A bare iRet there means the local TdrError.ErrorType.
	/// </summary>
	public int iRet;
	public uint dwCurGold;
	public ushort wCount;
	/// <summary>
	/// Only the first wCount entries are packed, unpacked or printed; wCount above 20 is rejected.
	/// </summary>
	public DT_USE_ITEM_RSP[] astResults; /* [20] */
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer,int size,
									ref int	usedSize, 
									uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
			   	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		                                uint cutVer)
		{
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if ((0 == cutVer) || (CURRVERSION < cutVer))
				{
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
		
		        iRet = destBuf.writeUInt32(dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        // Writes the result-code field; the local receives the write status, which is what
		        // the check below tests.
		        iRet = destBuf.writeInt32(this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt32(dwCurGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = destBuf.writeUInt16(wCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				// The count is already written when this cap is checked, as in the request's pack,
				// and the caller's array is left unchanged on this error.
				if(20 < wCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i = 0; i < wCount; i ++)
				{
					iRet = astResults[i].pack(ref destBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer,int size,
									ref int	usedSize, 
									uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
			   	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
		                                uint cutVer)
		{
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
				if ((0 == cutVer) || (CURRVERSION < cutVer))
				{
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        // Stores the decoded result code into the field through this; the local iRet only
		        // carries the read status.
		        iRet = srcBuf.readInt32(ref this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwCurGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt16(ref wCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(20 < wCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Decodes into the existing result objects in place, leaving slots past wCount
				// untouched.
				for (int i = 0; i < wCount; i ++)
				{
					iRet = astResults[i].unpack(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer,int size,
									ref int	usedSize, 
									uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
			   	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		                                uint cutVer)
		{
		       	// Same fixed layout as the request's load. disableEndian is set first, and after
		       	// wCount all 20 result slots are read regardless of its value.
		       	srcBuf.disableEndian();
				
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
				if ((0 == cutVer) || (CURRVERSION < cutVer))
				{
					cutVer = CURRVERSION;
				}
				
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readInt32(ref this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt32(ref dwCurGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = srcBuf.readUInt16(ref wCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// With wCount 2, all 20 slots are still read from the buffer, so the input must
				// hold every slot.
				for (int i = 0; i < 20; i ++)
				{
					iRet = astResults[i].load(ref srcBuf,cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
				return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterType]",
		                        "{0:d}",dwChapterType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterId]",
		                        "{0:d}",dwChapterId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskId]",
		                        "{0:d}",dwTaskId);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        // Prints the result-code field, not the local status variable of the same name.
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]",
		                        "{0:d}",this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]",
		                        "{0:d}",dwCurGold);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]",
		                        "{0:d}",wCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(20 < wCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// Same skip-null and indent rule as the request's lists; with indent -1 every
				// nested result is printed at -1 too.
				for(int i=0;i < wCount; i++)
				{
					if (null == astResults[i])
					{
						continue;
					}
					
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astResults]",i,true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					
					if (0 > indent)
					{
						iRet = astResults[i].visualize(ref destBuf,indent,separator);
					}
					else
					{
						iRet = astResults[i].visualize(ref destBuf,indent + 1,separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				
		        return iRet;
		}	
		/// <summary>
		/// No null test on buffer before GetLength; the wrapped read buffer goes to the overload
		/// below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
				}
		/// <summary>
		/// Unconditionally reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller
		/// passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
		   	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
} // end namespace PKGMETA
