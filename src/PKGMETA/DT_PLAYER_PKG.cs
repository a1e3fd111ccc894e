/*
 * Serializes a player record made of a version word and two nested item structures, in a fixed
 * field order, for the TDR buffer interface. pack writes the fields in order and then overwrites
 * the first two bytes with the cut version it settled on. unpack and load check that header before
 * reading anything else. The header then becomes the version used for the nested reads. The
 * byte-array overloads wrap the caller's array in a TDR buffer, delegate to the buffer overloads,
 * and report how many bytes were used. visualize renders the same fields as indented text.
 */
namespace PKGMETA
{
using tsf4g_tdr_csharp;
public class DT_PLAYER_PKG : tsf4g_csharp_interface 
{
	public DT_PLAYER_PKG()
	{
		stGrowthItemInfo = new DT_GROWTH_ITEM_INFO();
		stGoodItemInfo = new DT_GOOD_ITEM_INFO();

	}
	/// <summary>
	/// Both versions are 1, so 1 is the only header value unpack and load accept, and pack always
	/// ends up with a cutVer of 1.
	/// </summary>
	public		static readonly uint		BASEVERSION = 1;
	public		static readonly uint		CURRVERSION = 1;
	/// <summary>
	/// This is the first field on the wire, but pack overwrites its two bytes with cutVer. After
	/// unpack or load it therefore holds the header value from the data, not the value that was
	/// packed.
	/// </summary>
	public			ushort		wVersion;
			public		DT_GROWTH_ITEM_INFO		stGrowthItemInfo;
			public		DT_GOOD_ITEM_INFO		stGoodItemInfo;
			/// <summary>
			/// Sets wVersion to CURRVERSION and then constructs the two nested structures in order,
			/// returning the first nested error it meets.
			/// </summary>
			public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		wVersion = (ushort)CURRVERSION;
		iRet = stGrowthItemInfo.construct();
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = stGoodItemInfo.construct();
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}
	/// <summary>
	/// The array is rejected if it is null or empty, or if size is larger than its length. buffer
	/// and usedSize are written back only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION is clamped. For example, 0 becomes 1 and 5 becomes 1,
		// so with both versions at 1 every input ends as 1.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
		}

		// Saves the offset of the header slot so it can be rewritten once all fields are written.
		int stTdrMetaHead = destBuf.getUsedSize();
		iRet = destBuf.writeUInt16(wVersion);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = stGrowthItemInfo.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = stGoodItemInfo.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Rewrites the saved slot with the final cutVer, which is the value unpack and load read
		// as the header.
		iRet = destBuf.writeUInt16((ushort)(cutVer),stTdrMetaHead);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;

	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so it shows how far reading got.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		ushort stTdrMetaHead = 0;
		// Reads the header at the current position and returns at once if fewer than two bytes are
		// available.
		iRet = srcBuf.readUInt16(ref stTdrMetaHead,  srcBuf.getUsedSize());
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if ((BASEVERSION > stTdrMetaHead) || (CURRVERSION < stTdrMetaHead))
		{
			return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
		}
		if (BASEVERSION > stTdrMetaHead)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
		}
		// The caller's cutVer is discarded, and the nested structures are read with the version
		// found in the data.
		cutVer =  stTdrMetaHead;
		iRet = srcBuf.readUInt16(ref wVersion);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = stGrowthItemInfo.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = stGoodItemInfo.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;

	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
		// Calling disableEndian on the buffer is the only step that differs from unpack. The
		// nested loads receive the same buffer after this call.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		ushort stTdrMetaHead = 0;
		iRet = srcBuf.readUInt16(ref stTdrMetaHead,  srcBuf.getUsedSize());
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if ((BASEVERSION > stTdrMetaHead) || (CURRVERSION < stTdrMetaHead))
		{
			return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
		}
		if (BASEVERSION > stTdrMetaHead)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
		}
		cutVer =  stTdrMetaHead;
		iRet = srcBuf.readUInt16(ref wVersion);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = stGrowthItemInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = stGoodItemInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGrowthItemInfo]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A negative indent is passed through unchanged so nested output stays on the same level;
		// otherwise nested fields are indented one step deeper.
		if (indent < 0)
		{
			iRet = stGrowthItemInfo.visualize(ref destBuf, indent, separator);
		} 
		else
		{
			iRet = stGrowthItemInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGoodItemInfo]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (indent < 0)
		{
			iRet = stGoodItemInfo.visualize(ref destBuf, indent, separator);
		} 
		else
		{
			iRet = stGoodItemInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The byte-array
	/// overload can only add a buffer-parameter error before reaching this.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
