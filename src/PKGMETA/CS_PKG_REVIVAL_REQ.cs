/*
 * Holds one unsigned 32-bit value and moves it between that field and a byte buffer using the TDR
 * buffer classes. Each byte-array entry point (pack, unpack, load, getSizeInfo) checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and forwards to the overload that takes the wrapper,
 * which does the field work. Every direction first clamps the requested cut version against
 * BASEVERSION and CURRVERSION. visualize renders the same field as text through a TdrVisualBuf.
 */
namespace PKGMETA {
public class CS_PKG_REVIVAL_REQ : tsf4g_csharp_interface
{
	/// <summary>
	/// This is the only serialized field. pack writes it, and unpack or load overwrite it in place,
	/// so the wire layout is a single 32-bit unsigned value.
	/// </summary>
	public uint dwDiamond;

	public CS_PKG_REVIVAL_REQ()
	{
	}


	/// <summary>
	/// There are no fields to set up, so this only reports success.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any writer is
		// built.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are replaced only on success. On failure the caller's values
			// stay as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or one above CURRVERSION, means the current version. For example, 0 and 5
		// both become 1 here.
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		// With BASEVERSION and CURRVERSION both 1, the line above leaves cutVer at 1 for every
		// input, so this check passes.
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = destBuf.writeUInt32( dwDiamond);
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
		// usedSize is set even when unpacking returned an error, reporting how far the reader got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readUInt32(ref dwDiamond);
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
		// This call is the only difference from unpack. It is made on the reader before the
		// version check, so it happens even when the method then returns early.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readUInt32(ref dwDiamond);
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
		// The text is copied out even if printing failed, so a caller can receive partial output
		// together with the error.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the field under the label [dwDiamond] in decimal, using the given indent and
		// separator.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamond]", "{0:d}", dwDiamond);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		// Once the size check passes, the result is always the error returned by the overload
		// below.
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Never reads the buffer or sets sizeInfo; it always reports that no size information is
		// defined for this type.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	/// <summary>
	/// These two bounds drive the cutVer clamp in pack, unpack and load. A cutVer above 1 is kept
	/// only if CURRVERSION is raised.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}
}
