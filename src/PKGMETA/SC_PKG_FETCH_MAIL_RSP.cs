/*
 * Moves a response for a single mail to and from TDR buffers. It holds a result code, a mail id, a
 * type, a counted list of up to 250 DT_ITEM records, a nested DT_BUY_RSP_LIST and three current
 * totals. pack and unpack cover the fields in one fixed order, with dwMailId second, and only the
 * first dwCount list entries. load reads the same order after calling disableEndian but always
 * walks all 250 list slots. visualize prints each field as labelled text, nesting the items and
 * the list one indent deeper. The constructor allocates every nested object so the readers can
 * fill them in place.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class SC_PKG_FETCH_MAIL_RSP : tsf4g_csharp_interface 
	{
		public	Int32		iRet;
		/// <summary>
		/// This is carried as the second field, right after iRet, in pack, unpack, load and
		/// visualize alike. Moving it would shift every later field for any peer.
		/// </summary>
		public	UInt32		dwMailId;
		public	UInt32		dwType;
		/// <summary>
		/// This counts the valid astItemList entries. A value over 250 makes pack, unpack and
		/// visualize stop with TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public	UInt32		dwCount;
		/// <summary>
		/// The array is sized 250 by the constructor, whatever dwCount says. Indices from dwCount
		/// up are ignored by pack, unpack and visualize.
		/// </summary>
		public	DT_ITEM[]		astItemList;
		public	DT_BUY_RSP_LIST		stRspList;
		public	UInt32		dwCurGold;
		public	UInt32		dwCurDiamond;
		public	UInt32		dwCurHp;
		/// <summary>
		/// Preallocation matters because unpack and load call unpack or load on astItemList[i] and
		/// stRspList directly and would fail on null slots.
		/// </summary>
		public SC_PKG_FETCH_MAIL_RSP()
		{
			astItemList = new DT_ITEM[250];
			for(int i=0; i<250; i++)
			{
				 astItemList[i] = new DT_ITEM();
			}
			stRspList = new DT_BUY_RSP_LIST();
		}

		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			return ret;
		}

		/// <summary>
		/// buffer and usedSize are copied back from the write buffer only after a fully successful
		/// pack. An error leaves them as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, which is 1 here. That
			// clamped value is handed to every nested record as well.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}			

			// A failed write breaks out of the do/while(false) to the single return, so nothing
			// after it is written and ret holds that error.
			do
			{
				ret = destBuf.writeInt32(iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = destBuf.writeUInt32(dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = destBuf.writeUInt32(dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = destBuf.writeUInt32(dwCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				// The check follows the write of dwCount. When it fails, iRet, dwMailId, dwType
				// and dwCount are already in destBuf, but the byte-array overload then leaves
				// usedSize unchanged.
				if(250 < dwCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Only the first dwCount items are written. For example, dwCount 0 writes no item
				// records, and stRspList follows dwCount directly.
				for(int i=0; i<dwCount; ++i)
				{
					ret = astItemList[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			
				ret = stRspList.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = destBuf.writeUInt32(dwCurGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = destBuf.writeUInt32(dwCurDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = destBuf.writeUInt32(dwCurHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			} while(false);
			
			return ret;
		}
		
		/// <summary>
		/// usedSize is set regardless of the result, so after a failure it shows where the reader
		/// stopped.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
				ret = srcBuf.readInt32(ref iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				// Rejecting a count above 250 keeps the loop's indices within the array's 0 to 249
				// range.
				if(250 < dwCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Slots at dwCount and beyond keep their previous contents. Reusing one object
				// across several unpacks can leave old items there.
				for(int i=0; i<dwCount; ++i)
				{
					ret = astItemList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			
				ret = stRspList.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCurGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCurDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCurHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			} while(false);
			
			return ret;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		/// <summary>
		/// The reading order matches unpack, but disableEndian is called on the reader first, which
		/// changes its state for any reads the caller makes afterwards.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,  UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
				ret = srcBuf.readInt32(ref iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}


				// dwCount is neither bounded nor used to limit this loop, so load always reads 250
				// item records before stRspList. Unpack, by contrast, reads only dwCount of them.
				for(int i=0; i<250; ++i)
				{
					ret = astItemList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			
				ret = stRspList.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCurGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCurDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = srcBuf.readUInt32(ref dwCurHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			

			} while(false);
			
			return ret;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Output follows wire order, one labelled line per scalar. A scalar or nested-list failure
		/// breaks out, while an item failure returns immediately.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iRet]", "{0:d}",  iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwMailId]", "{0:d}",  dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwType]", "{0:d}",  dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwCount]", "{0:d}",  dwCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				// The same 250 bound as pack and unpack is applied, after dwCount has already been
				// printed.
				if(250 < dwCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for(int i=0; i<dwCount; ++i)
				{
					// A null slot produces no output at all, not even its index header.
					if (astItemList[i] == null)
					{
						continue;
					}
					ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[astItemList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
					// A negative indent stays negative for nested records, and any other indent
					// grows by one. So a top-level call with indent 0 prints item fields at indent
					// 1.
					if (0 > indent)
					{
						 ret = astItemList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						 ret = astItemList[i].visualize(ref destBuf, indent+1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}

			
				// The nested list gets a header line first, then its own fields one level deeper,
				// using the same indent rule as the items.
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[stRspList]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				if (0 > indent)
				{
					 ret = stRspList.visualize(ref destBuf, indent, separator);
				}
				else
				{
					 ret = stRspList.visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwCurGold]", "{0:d}",  dwCurGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwCurDiamond]", "{0:d}",  dwCurDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwCurHp]", "{0:d}",  dwCurHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
			} while(false);
			
			return ret;
		}

		/// <summary>
		/// The result is always an error: TDR_ERR_INVALID_BUFFER_PARAMETER for a bad array or size,
		/// otherwise whatever the overload below returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// No size field is defined for this type, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
		/// for any input.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
