/*
 * Serializes an upgrade response made of six scalar fields, a nested DT_ITEM, a target sequence
 * and a counted array of DT_SEQ_NUM entries. Byte-array entry points validate the array and size,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those overloads
 * clamp cutVer to CURRVERSION, process the fields in declaration order and return the first
 * non-success code. dwChangeSeqNum decides how many astChangeSeqs entries pack, unpack and
 * visualize handle, and each of them rejects a count above 250. load differs: it calls
 * disableEndian first and reads all 250 entries without checking the count.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;

	public class SC_PKG_UPGRADE_RSP : tsf4g_csharp_interface
	{
		public int iRet;

		public uint dwType;

		public uint dwCurGold;

		public uint dwCurExp;

		public int iIsFullLevel;

		public int iID;

		/// <summary>
		/// Created in the constructor and serialized with the clamped cutVer between iID and
		/// dwTargetSeq.
		/// </summary>
		public DT_ITEM stItemRst;

		public uint dwTargetSeq;

		/// <summary>
		/// The number of leading astChangeSeqs entries that pack, unpack and visualize use; those
		/// methods accept 0 through 250.
		/// </summary>
		public uint dwChangeSeqNum;

		/// <summary>
		/// Fixed capacity of 250 slots, of which only the first dwChangeSeqNum are written by pack
		/// or filled by unpack.
		/// </summary>
		public DT_SEQ_NUM[] astChangeSeqs;

		public static readonly uint BASEVERSION = ((uint)(1));

		public static readonly uint CURRVERSION = ((uint)(1));

		public SC_PKG_UPGRADE_RSP()
		{
			this.stItemRst = new DT_ITEM();
			// Allocating all 250 slots up front lets pack, unpack and load index any entry below
			// 250 without a null check, and unpack and load overwrite these instances rather than
			// creating new ones.
			this.astChangeSeqs = new DT_SEQ_NUM[250];
			for (int i = 0; (i < 250); i = (i + 1))
			{
				this.astChangeSeqs[i] = new DT_SEQ_NUM();
			}
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; a smaller size
			// limits writing to the first size bytes.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success, so after a count or write error the
			// caller's values stay as they were.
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
			// Worked example: a cutVer of 0 or 4 becomes CURRVERSION, which is 1; a cutVer of 1 is
			// kept.
			if (((cutVer == 0) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The local iRet holds the status code and shadows the field of the same name, which
			// is why the field is written as this.iRet.
			iRet = destBuf.writeInt32(this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwCurGold);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwCurExp);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iIsFullLevel);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// The nested item writes into the same destBuf with the clamped cutVer, so its bytes
			// sit between iID and dwTargetSeq.
			iRet = this.stItemRst.pack(ref destBuf, cutVer);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwTargetSeq);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// The count is written before it is range-checked, so a count above 250 fails only
			// after these bytes are already in destBuf.
			iRet = destBuf.writeUInt32(this.dwChangeSeqNum);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// Worked example: a count of 3 writes entries 0, 1 and 2; a count of 0 writes no
			// entries; a count of 251 returns TDR_ERR_REFER_SURPASS_COUNT here.
			if ((250 < this.dwChangeSeqNum))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; (i < this.dwChangeSeqNum); i = (i + 1))
			{
				iRet = this.astChangeSeqs[i].pack(ref destBuf, cutVer);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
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
			// usedSize is assigned even when unpack fails, reporting the bytes consumed up to the
			// error.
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
			// Reads follow the exact order pack writes, so any change to one sequence must be
			// mirrored in the other.
			iRet = srcBuf.readInt32(ref this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwCurGold);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwCurExp);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iIsFullLevel);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = this.stItemRst.unpack(ref srcBuf, cutVer);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwTargetSeq);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// The count is stored in the field before the range check, so after
			// TDR_ERR_REFER_SURPASS_COUNT the object still holds the out-of-range count.
			iRet = srcBuf.readUInt32(ref this.dwChangeSeqNum);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			if ((250 < this.dwChangeSeqNum))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first dwChangeSeqNum entries are overwritten; later slots keep whatever
			// values they held before this call.
			for (int i = 0; (i < this.dwChangeSeqNum); i = (i + 1))
			{
				iRet = this.astChangeSeqs[i].unpack(ref srcBuf, cutVer);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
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
			// disableEndian is applied to the read buffer before any field is read; the scalar
			// order below matches unpack.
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
			iRet = srcBuf.readUInt32(ref this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwCurGold);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwCurExp);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iIsFullLevel);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// The nested item is read through its own load, so it follows the same path as this
			// record.
			iRet = this.stItemRst.load(ref srcBuf, cutVer);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwTargetSeq);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// Unlike unpack, this count is neither range-checked nor used to limit the loop below.
			iRet = srcBuf.readUInt32(ref this.dwChangeSeqNum);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// load reads all 250 entries whatever dwChangeSeqNum says, so with a count of 2 it
			// still reads entries 2 through 249 from the source.
			for (int i = 0; (i < 250); i = (i + 1))
			{
				iRet = this.astChangeSeqs[i].load(ref srcBuf, cutVer);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is copied out even if a print failed, so a partial rendering can come back
			// together with an error code.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", this.dwType);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", this.dwCurGold);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurExp]", "{0:d}", this.dwCurExp);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsFullLevel]", "{0:d}", this.iIsFullLevel);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// Prints a header for stItemRst before the nested item prints its own fields beneath
			// it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemRst]", true);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// A negative indent is passed down unchanged; otherwise nested output goes one level
			// deeper: indent 0 gives 1, indent -1 stays -1.
			if ((0 > indent))
			{
				iRet = this.stItemRst.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stItemRst.visualize(ref destBuf, (indent + 1), separator);
			}
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTargetSeq]", "{0:d}", this.dwTargetSeq);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChangeSeqNum]", "{0:d}", this.dwChangeSeqNum);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			// All fields up to dwChangeSeqNum are already in destBuf at this point, so a count
			// above 250 returns an error after a text that ends at that line.
			if ((250 < this.dwChangeSeqNum))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; (i < this.dwChangeSeqNum); i = (i + 1))
			{
				// The constructor fills every slot, so a null appears only if an element was
				// replaced by a caller; such an entry is skipped without a header.
				if ((this.astChangeSeqs[i] == null))
				{
					continue;
				}
				// Each entry gets a header carrying its index i, and the entry's own fields are
				// printed after it.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astChangeSeqs]", i, true);
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
				if ((0 > indent))
				{
					iRet = this.astChangeSeqs[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astChangeSeqs[i].visualize(ref destBuf, (indent + 1), separator);
				}
				if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return iRet;
				}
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
			// leaves sizeInfo unchanged.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
	}
}
