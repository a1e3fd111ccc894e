/*
 * Holds one chest record (an ID, a type, an entry count and a fixed array of 200 ChestItem
 * objects) and converts it to and from TDR buffers, with a text dump as well. Each byte-array
 * overload checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf, and hands it to
 * the buffer-object overload. That overload clamps cutVer, then handles dwChestID, iChestType,
 * bParaNum and the entries in that fixed order, stopping at the first error. pack, unpack and
 * visualize cover only the first bParaNum entries, while load reads all 200.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
public class ResChest : tsf4g_csharp_interface
{

	public uint dwChestID;
	public int iChestType;
	/// <summary>
	/// Number of meaningful entries in astPara; pack, unpack and visualize reject any value above
	/// 200, the array length.
	/// </summary>
	public byte bParaNum;
	public ChestItem[] astPara;
	public ResChest()
	{
		// Every slot is filled here so that unpack and load can call into astPara[i] directly
		// without creating entries.
		astPara=new ChestItem[200];
		for(int i0=0; i0<200; ++i0)
		{
			astPara[i0]=new ChestItem();
		}
	}
	/// <summary>
	/// Both bounds are 1, so every accepted cutVer ends up as 1 after clamping.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;

	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, such as size 300 with a
		// 256-byte array.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The caller's buffer and usedSize are replaced only on success; on failure both keep
			// their old values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or 5 becomes 1; values are never raised, so only a cutVer below
		// BASEVERSION fails the next check.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt32(dwChestID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = destBuf.writeInt32(iChestType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = destBuf.writeUInt8(bParaNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


		// The count is checked only after it has been written, so a bParaNum of 201 fails with the
		// three header fields already in the buffer.
		if(200 < bParaNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		for (int i0 = 0; i0 < bParaNum; ++i0)
		{
			iRet = astPara[(i0)].pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet=unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, which reports how far reading got.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt32(ref dwChestID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readInt32(ref iChestType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref bParaNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


		// On this failure dwChestID, iChestType and bParaNum already hold the newly read values.
		if(200 < bParaNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		for (int i0 = 0; i0 < bParaNum; ++i0)
		{
			// Entries at bParaNum and beyond keep whatever they held before; unpack does not reset
			// them.
			iRet = astPara[(i0)].unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt32(ref dwChestID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readInt32(ref iChestType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref bParaNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


		// Unlike unpack, this loop ignores bParaNum and does not bound-check it, so the input must
		// contain all 200 entries.
		for (int i0 = 0; i0 < 200; ++i0)
		{
			iRet = astPara[(i0)].load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		return iRet;
	}

	/// <summary>
	/// The text is handed back even when visualize stops on an error, so it may be partial.
	/// </summary>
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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestID]", "{0:d}", dwChestID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChestType]", "{0:d}", iChestType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Printed as two hex digits, so a count of 12 appears as 0x0c.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bParaNum]", "0x{0:x2}", bParaNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if(200 < bParaNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i0 = 0; i0 < bParaNum; ++i0)
		{
			if (null == astPara[(i0)])
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPara]", i0, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
// A negative indent is passed to entries unchanged; otherwise entries are indented one level
// deeper.
if (0 > indent)
			{
				iRet = astPara[(i0)].visualize(ref destBuf, indent, separator);
}
			else
			{
				iRet = astPara[(i0)].visualize(ref destBuf, indent+1, separator);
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
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this error without reading anything and leaves sizeInfo untouched; the
		// byte-array overload only validates its arguments first.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}


}
