/*
 * Moves a response to and from TDR buffers. It holds a result code, a type, a counted list of up
 * to 250 DT_ITEM records, a nested DT_BUY_RSP_LIST and three current totals. pack and unpack
 * handle the fields in one fixed order and touch only the first dwCount list entries, so the
 * writer and reader must agree on that order and count. load reads the same fields after calling
 * disableEndian, but it walks all 250 list slots regardless of dwCount. visualize prints each
 * field as labelled text, placing list entries and the nested record one indent deeper. The
 * constructor preallocates every nested object so the readers can fill them in place.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class SC_PKG_FETCH_ALL_MAIL_RSP : tsf4g_csharp_interface 
	{
		public	Int32		iRet;
		public	UInt32		dwType;
		/// <summary>
		/// This is the number of meaningful astItemList entries. Any value above 250 makes pack,
		/// unpack and visualize return TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public	UInt32		dwCount;
		/// <summary>
		/// The array always has 250 slots, set by the constructor. Only indices 0 to dwCount-1 are
		/// written, read or printed by pack, unpack and visualize.
		/// </summary>
		public	DT_ITEM[]		astItemList;
		public	DT_BUY_RSP_LIST		stRspList;
		public	UInt32		dwCurGold;
		public	UInt32		dwCurDiamond;
		public	UInt32		dwCurHp;
		/// <summary>
		/// All 250 DT_ITEM slots and the nested list are allocated up front, because unpack and
		/// load call methods on the existing objects and never create them.
		/// </summary>
		public SC_PKG_FETCH_ALL_MAIL_RSP()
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
		/// The caller's buffer and usedSize are updated from the write buffer only after a fully
		/// successful pack. A failure leaves both untouched.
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
			
			// The version is clamped before any field is written. For example, cutVer 0 or 3
			// becomes 1, and that same value is passed to every nested pack.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}			

			// Each failed write breaks to the single return, so later fields are skipped and ret
			// carries the first error.
			do
			{
				ret = destBuf.writeInt32(iRet);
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
			
				// The count is checked only after it has been written. On an oversized count,
				// destBuf therefore already holds iRet, dwType and dwCount when the error returns.
				if(250 < dwCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Only dwCount entries go out. For example, dwCount 3 writes astItemList[0], [1]
				// and [2] and ignores the other 247 slots.
				for(int i=0; i<dwCount; ++i)
				{
					ret = astItemList[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			
				// The nested list follows the items directly, so a reader must consume exactly
				// dwCount item records before it.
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
		/// usedSize is assigned even when unpacking fails, reporting how far the reader got before
		/// the error.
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
			
				// Rejecting counts above 250 keeps the loop's highest index at 249, inside the
				// fixed array.
				if(250 < dwCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Slots at dwCount and beyond are not touched and keep whatever values they held
				// before this call.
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
		/// The field order is the same as unpack's, but disableEndian is called on the reader
		/// before anything is read.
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


				// Unlike unpack, there is no count check here, and every one of the 250 slots is
				// read whatever dwCount holds. Input for load must therefore carry 250 item
				// records before stRspList.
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
		/// Fields are printed in wire order, each as a labelled line. A failure in a scalar or in
		/// the nested list breaks out, while a failure inside the item loop returns at once.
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
			
				// The same 250 bound as pack and unpack applies, checked after dwCount itself has
				// been printed.
				if(250 < dwCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for(int i=0; i<dwCount; ++i)
				{
					// A null slot is skipped with no header line. The constructor fills every
					// slot, so this only matters if a caller has replaced entries.
					if (astItemList[i] == null)
					{
						continue;
					}
					ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[astItemList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
					// A negative indent is passed to nested records unchanged. Otherwise they get
					// indent+1, so with indent 2 each item's fields print at indent 3.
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
		/// Either the array check fails with TDR_ERR_INVALID_BUFFER_PARAMETER or the call reaches
		/// the overload below, so no size is ever produced.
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
