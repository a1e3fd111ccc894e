/*
 * Serializes the response record iRet, stCurItem, dwType, where stCurItem is a nested
 * DT_GROWTH_ITEM that packs, unpacks, loads and visualizes itself into the same buffer. Byte-array
 * entry points validate the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand it to
 * the buffer overloads. Those overloads clamp cutVer to CURRVERSION, process the fields in order
 * and return the first non-success code. The nested item receives the same buffer and the clamped
 * cutVer, so its bytes sit between iRet and dwType. load mirrors unpack, but it calls
 * disableEndian first and uses the nested item's load.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;

	public class SC_PKG_SELECT_ITEM_RSP : tsf4g_csharp_interface
	{
		public int iRet;

		/// <summary>
		/// The constructor creates this instance so that pack, unpack and load can call into it
		/// without a null check; unpack and load fill this existing object in place.
		/// </summary>
		public DT_GROWTH_ITEM stCurItem;

		public uint dwType;

		public static readonly uint BASEVERSION = ((uint)(1));

		public static readonly uint CURRVERSION = ((uint)(1));

		public SC_PKG_SELECT_ITEM_RSP()
		{
			this.stCurItem = new DT_GROWTH_ITEM();
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; a smaller size
			// limits the work to the first size bytes.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success; on any error they keep the caller's
			// values.
			if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Worked example: a cutVer of 0 or 3 becomes CURRVERSION, which is 1, and a cutVer of
			// 1 is kept; the check below then compares against BASEVERSION.
			if (((cutVer == 0) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The local iRet holds the status code and shadows the field of the same name, so the
			// field has to be reached as this.iRet.
			iRet = destBuf.writeInt32(this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// Passing the clamped cutVer down keeps the nested item at the same version as this
			// record, and its bytes follow iRet directly.
			iRet = this.stCurItem.pack(ref destBuf, cutVer);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is assigned even on failure, reflecting the bytes consumed up to the error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = this.stCurItem.unpack(ref srcBuf, cutVer);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this disableEndian call and the nested load below, the read sequence
			// matches unpack exactly.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// The nested item is read through its own load, not unpack, so the whole record
			// follows the load path.
			iRet = this.stCurItem.load(ref srcBuf, cutVer);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The first failing print ends visualization, and whatever was printed before it
			// remains in destBuf.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// Prints a header for stCurItem before the nested item prints its own fields beneath
			// it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurItem]", true);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// A negative indent is passed down unchanged; otherwise the nested item is indented
			// one level deeper: indent 0 gives 1, indent 2 gives 3, indent -1 stays -1.
			if ((0 > indent))
			{
				iRet = this.stCurItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stCurItem.visualize(ref destBuf, (indent + 1), separator);
			}
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size-info field is defined, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
			// leaves sizeInfo untouched.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
	}
}
