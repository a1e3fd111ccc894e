/*
 * Serializes a response carrying a result code, an item count and up to 20 DT_USE_ITEM_RSP
 * entries, each entry packed and read through its own methods. The constructor fills all 20 slots
 * so the loops can index them without allocating. pack, unpack and visualize walk only the first
 * wItemCount entries and refuse counts above 20. load calls disableEndian on the reader and then
 * reads all 20 slots after the count. Byte-array overloads validate the array, wrap it and
 * delegate; getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class SC_PKG_PVP_USEPROP_RSP : tsf4g_csharp_interface
{
	/// <summary>
	/// Creates every one of the 20 slots up front; the unpack and load loops call into
	/// astResults[i] directly and rely on these objects existing.
	/// </summary>
	public SC_PKG_PVP_USEPROP_RSP ()
	{
		astResults = new DT_USE_ITEM_RSP[20];
		for(int i=0; i<20; ++i)
		{
			astResults[i] = new DT_USE_ITEM_RSP();
		}
	}

	public int	iRet;
	/// <summary>
	/// Number of astResults entries in use; it travels as 16 bits, but only 0 to 20 passes pack,
	/// unpack and visualize.
	/// </summary>
	public ushort	wItemCount;
	/// <summary>
	/// Fixed capacity of 20; unpack fills only the first wItemCount slots and leaves the rest as
	/// they were.
	/// </summary>
	public DT_USE_ITEM_RSP[]	astResults = null; //[20]

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();

			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(this.iRet);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count is written before its range check, so when TDR_ERR_REFER_SURPASS_COUNT is
		// returned the writer already holds the iRet and count bytes.
		iRet = destBuf.writeUInt16(wItemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Example: wItemCount 3 packs astResults[0] to [2]; 21 returns TDR_ERR_REFER_SURPASS_COUNT
		// before any entry is written.
		if(20 < wItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for(int i=0; i<wItemCount; ++i)
		{
			// Each entry packs itself into the same writer with the same cutVer, so the entries
			// follow one another directly after the count.
			iRet = astResults[i].pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref this.iRet);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref this.wItemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Checked before the loop so that a count read from the input can never index past the 20
		// slots.
		if(20 < wItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for(int i=0; i<wItemCount; ++i)
		{
			// Entries are read in place into the pre-created objects, in the same order pack wrote
			// them.
			iRet = astResults[i].unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref this.iRet);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref this.wItemCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Unlike unpack, load ignores wItemCount and reads all 20 slots, so the input must hold 20
		// entries after the count; the count is not range-checked here.
		for(int i=0; i<20; ++i)
		{
			iRet = astResults[i].load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iRet" + "]", "{0:d}", this.iRet);

		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "wItemCount" + "]", "{0:d}", this.wItemCount);

		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Same 20-entry limit as pack and unpack, checked before any entry is printed.
		if(20 < wItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for(int i=0; i<wItemCount; ++i)
		{
			// A slot set to null by a caller is skipped rather than failing the whole listing.
			if(null == astResults[i])
			{
				continue;
			}

			// Prints an astResults header tagged with the index i before the entry's own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astResults" + "]", i, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed through unchanged; otherwise entries nest one level
			// deeper, e.g. indent 2 prints them at 3 and indent -1 stays -1.
			if(0 > indent)
			{
				iRet = astResults[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astResults[i].visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left as the caller passed it.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
