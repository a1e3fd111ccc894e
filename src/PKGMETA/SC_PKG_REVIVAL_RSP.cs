/*
 * Carries an unsigned count, dwRevivalTimes, and a signed result code, iRet, and converts them to
 * and from bytes in that order. The byte-array overloads of pack, unpack, load and getSizeInfo
 * check the array and hand a wrapped reader or writer to the overloads that do the work. Those
 * overloads clamp cutVer into BASEVERSION..CURRVERSION, then write or read each field, returning
 * at the first error. load differs from unpack only by calling disableEndian on the reader first.
 */
namespace PKGMETA {
public class SC_PKG_REVIVAL_RSP : tsf4g_csharp_interface
{
	/// <summary>
	/// Encoded as an unsigned 32-bit value and placed before iRet in the byte layout.
	/// </summary>
	public uint dwRevivalTimes;
	/// <summary>
	/// Signed, so it is written with writeInt32 and read with readInt32. Pairing it with the
	/// unsigned calls would reinterpret negative values.
	/// </summary>
	public int iRet;

	public SC_PKG_REVIVAL_RSP()
	{
	}


	/// <summary>
	/// Neither field is set here; both keep their default of zero.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Fails fast on a null or empty array or an oversized size, without touching usedSize.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Only a fully successful pack replaces buffer and usedSize.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// 0 and any value above CURRVERSION fall back to CURRVERSION; for example, 3 becomes 1.
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		// Since both bounds are 1, the clamp always yields 1 and this check passes.
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = destBuf.writeUInt32( dwRevivalTimes);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// Written only after dwRevivalTimes succeeded, so the two fields always appear in this
		// order.
		ret = destBuf.writeInt32( iRet);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// Set on success and on failure alike, giving the reader's position either way.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readUInt32(ref dwRevivalTimes);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// A failure here leaves dwRevivalTimes already replaced by the value just read.
		ret = srcBuf.readInt32(ref iRet);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Runs before the version check, so the reader is changed even if load then returns early.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readUInt32(ref dwRevivalTimes);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// Uses the same signed read as unpack, keeping load and unpack in agreement on iRet.
		ret = srcBuf.readInt32(ref iRet);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		// The collected text is returned even when a print failed, so it may be incomplete.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRevivalTimes]", "{0:d}", dwRevivalTimes);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// Uses the {0:d} format like the unsigned field, so a negative iRet prints with its sign.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		// After validation this always yields the fixed error from the overload below.
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Never inspects the buffer; sizeInfo is left unchanged and the fixed error is returned.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	/// <summary>
	/// Both bounds are 1, so only version 1 is ever packed or unpacked.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}
}
