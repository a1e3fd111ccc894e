/*
 * Holds four 32-bit counters and moves them between memory and a byte buffer through the TDR
 * library. pack writes the counters in field order into a TdrWriteBuf. unpack reads them back in
 * the same order from a TdrReadBuf, and load does the same read with the buffer's endian handling
 * switched off. Each byte-array overload checks the buffer arguments, wraps them in a TDR buffer
 * and delegates to the stream overload, while visualize renders the fields as text. Every method
 * stops at the first TDR error and returns it, leaving later fields untouched.
 */
namespace PKGMETA {
public class DT_FRAGMENT : tsf4g_csharp_interface {
	/// <summary>
	/// Together with CURRVERSION this bounds the accepted cut version. With both at 1, a cutVer of
	/// 0 or above 1 is clamped to 1 before any field is written or read.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The declaration order of these four counters is the wire order used by pack, unpack and
	/// load, and each takes four bytes.
	/// </summary>
	public int iCurFraSNum;
	public int iCurFraANum;
	public int iCurFraBNum;
	public int iCurFraCNum;
	public DT_FRAGMENT() {
	}
	/// <summary>
	/// Returns no error without assigning any field, so the counters keep whatever values they
	/// already hold (zero on a new instance).
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


		return error;
	}
	/// <summary>
	/// Rejects a null or empty buffer, or a size larger than the array, before building the write
	/// buffer. size limits how many bytes pack may use.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);
		// buffer and usedSize are only replaced on success, so a failed pack leaves the caller's
		// usedSize as it was. With a new write buffer, the four fields give a usedSize of 16.
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Normalizes the requested version: 0 means current, and a value above CURRVERSION is
		// lowered to it, so a cutVer of 7 packs as version 1.
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			// Fields go out as four consecutive Int32 values, 16 bytes in all. If the buffer runs
			// out partway, the error is returned with the earlier fields already written.
			error = destBuf.writeInt32(iCurFraSNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeInt32(iCurFraANum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeInt32(iCurFraBNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeInt32(iCurFraCNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		return error;
	}
	/// <summary>
	/// Applies the same argument checks as pack, then reads through a TdrReadBuf over the first
	/// size bytes.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref destBuf, cutVer);
		// usedSize is set even when unpacking fails, so the caller can see how many bytes were
		// consumed before the error.
		usedSize = destBuf.getUsedSize();

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			// The read order must match pack exactly, because reordering either side shifts every
			// later field by four bytes.
			error = srcBuf.readInt32(ref iCurFraSNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readInt32(ref iCurFraANum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readInt32(ref iCurFraBNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readInt32(ref iCurFraCNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref destBuf, cutVer);
		usedSize = destBuf.getUsedSize();

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		// Turns off the read buffer's endian handling before any read. Apart from this step the
		// body matches unpack, so load reads the same 16-byte layout.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			error = srcBuf.readInt32(ref iCurFraSNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readInt32(ref iCurFraANum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readInt32(ref iCurFraBNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readInt32(ref iCurFraCNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		return error;
	}
	/// <summary>
	/// Builds a fresh TdrVisualBuf, fills it through the stream overload and hands back its text
	/// even when an error stopped it partway.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Each counter is printed in decimal under its bracketed name, using the caller's indent
		// and separator.
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurFraSNum]", "{0:d}", iCurFraSNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurFraANum]", "{0:d}", iCurFraANum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurFraBNum]", "{0:d}", iCurFraBNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurFraCNum]", "{0:d}", iCurFraCNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		return error;
	}
	/// <summary>
	/// Checks the buffer arguments, then defers to the stream overload, so sizeInfo is never
	/// written.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(destBuf, ref sizeInfo);
		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
		// No size field is defined for this structure, so the result is
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
