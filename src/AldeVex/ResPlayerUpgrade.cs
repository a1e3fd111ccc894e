/*
 * Holds seven 32-bit values of one upgrade record and moves them between the object, a binary
 * buffer and a readable text dump. The byte-array overloads of pack, unpack, load and getSizeInfo
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand it to the matching buffer
 * overload, which does the field work. pack writes the fields in a fixed order, and unpack and
 * load read them back in that same order. load differs from unpack only in turning off the
 * buffer's endian handling first. Every field step returns at the first code other than
 * TDR_NO_ERROR.
 */
namespace AldeVex
{
	public class ResPlayerUpgrade : tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read as a signed 32-bit value; each of the other six fields uses unsigned
		/// 32-bit reads and writes.
		/// </summary>
		public int iID;
		public uint dwHealthyPower;
		public uint dwHeaGoldConsume;
		public uint dwHealthyPowerCutSpeed;
		public uint dwCutGoldConsum;
		public uint dwScoGoldConsum;
		public uint dwScoreBonus;

	/// <summary>
	/// Leaves every field at its default of zero; construct does not change them either.
	/// </summary>
	public ResPlayerUpgrade()
	{
	}
/* 基本版本信息 */
	public static readonly uint BASEVERSION = 1;
/* 当前版本信息 */
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Always returns TDR_NO_ERROR and touches no field, so calling it does not reset a record that
	/// was already filled.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// The check rejects a null or empty array, or a size larger than the array; a size of 0 on a
	/// non-empty array passes. Only on success are buffer and usedSize overwritten, so after a
	/// failure the caller's usedSize still holds its old value.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Out-of-range versions are pulled to the current one: cutVer 0 or 5 becomes 1, and cutVer
		// 1 stays 1.
		if (cutVer == 0 || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		// With both version constants at 1, the clamp above always leaves cutVer at 1, so this
		// return only matters if BASEVERSION is raised above CURRVERSION's clamped value.
		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The write order here is the wire layout; unpack and load read in exactly this order, so
		// reordering or inserting a field here without changing them breaks reading of packed
		// data. A failed write returns with the fields before it already in destBuf.
		iRet = destBuf.writeInt32(iID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwHealthyPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwHeaGoldConsume);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwHealthyPowerCutSpeed);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwCutGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwScoGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwScoreBonus);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Unlike pack, usedSize is set even when reading fails, so it reports how far the read got;
	/// the array itself is never replaced.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are filled one by one, so a read that fails partway leaves the earlier fields
		// holding new values and the later ones their old values.
		iRet = srcBuf.readInt32(ref iID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwHealthyPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwHeaGoldConsume);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwHealthyPowerCutSpeed);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwCutGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwScoGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwScoreBonus);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		return iRet;
	}
	/// <summary>
	/// Same checks and usedSize behaviour as the byte-array unpack, but routed to load and so read
	/// without endian handling.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before the version check and before any read, so even an early return leaves
		// endian handling disabled on the caller's srcBuf.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwHealthyPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwHeaGoldConsume);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwHealthyPowerCutSpeed);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwCutGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwScoGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwScoreBonus);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// buffer receives whatever text was produced, even when a field failed to print and the rest
	/// were skipped.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed as its bracketed name with the value in decimal ("{0:d}"), using
		// the same indent and separator for all seven lines.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHealthyPower]", "{0:d}", dwHealthyPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeaGoldConsume]", "{0:d}", dwHeaGoldConsume);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHealthyPowerCutSpeed]", "{0:d}", dwHealthyPowerCutSpeed);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCutGoldConsum]", "{0:d}", dwCutGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoGoldConsum]", "{0:d}", dwScoGoldConsum);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreBonus]", "{0:d}", dwScoreBonus);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Only checks the array and wraps it; sizeInfo is left unchanged on every path, since the
	/// buffer overload never writes it.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// This record has no size-info field, so the method returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	/// without reading srcBuf, whatever its contents.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	}
}
