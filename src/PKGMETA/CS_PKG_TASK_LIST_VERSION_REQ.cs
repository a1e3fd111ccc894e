/*
 * Carries two unsigned 32-bit values, dwType and dwVersion, and converts them to and from a byte
 * buffer in that fixed order. The byte-array overloads validate the array, wrap it in a TDR reader
 * or writer, and delegate to the wrapper overloads, which normalize cutVer and then handle each
 * field in turn, stopping at the first error. load reads like unpack but first calls disableEndian
 * on the reader. visualize prints both fields, and getSizeInfo has no size field to report.
 */
namespace PKGMETA {
public class CS_PKG_TASK_LIST_VERSION_REQ : tsf4g_csharp_interface
{
	/// <summary>
	/// Written first and read first. Swapping this field with dwVersion would change the byte
	/// layout that peers decode.
	/// </summary>
	public uint dwType;
	public uint dwVersion;

	public CS_PKG_TASK_LIST_VERSION_REQ()
	{
	}


	/// <summary>
	/// Both fields are left at their default of zero; only success is reported.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Both the null test and the size-within-array test run before a TdrWriteBuf is created.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The outputs are updated only when both fields were written.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION is treated as the current version. For example, 7
		// becomes 1.
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		// With both bounds at 1 the clamp always yields 1, so this return is not reached.
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = destBuf.writeUInt32( dwType);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// Reached only if dwType was written, so a failed pack never emits dwVersion alone.
		ret = destBuf.writeUInt32( dwVersion);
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
		// Reported whatever the outcome, so on error it shows the bytes consumed before the
		// failure.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readUInt32(ref dwType);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// If this read fails, dwType already holds the value just read, so the object is left half
		// updated.
		ret = srcBuf.readUInt32(ref dwVersion);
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
		// Applied to the reader before the version test, so the call takes effect even on an early
		// return.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readUInt32(ref dwType);
		if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// Follows the same order as unpack and pack, so data packed by this class reads back field
		// for field.
		ret = srcBuf.readUInt32(ref dwVersion);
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
		// Copied even on error, so the string can hold only the lines printed before the failure.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// Printed only after the dwType line succeeded, keeping the output in field order.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwVersion]", "{0:d}", dwVersion);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		// Passes validation straight through; the result is always the overload's fixed error.
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Leaves sizeInfo unchanged and always reports that no size information is defined.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}
}
