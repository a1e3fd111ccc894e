/*
 * Serializes a three-field request record (iID, dwSeq, dwType) through the tsf4g_tdr buffer types.
 * Each byte-array entry point checks the array and size, wraps the array in a TdrWriteBuf or
 * TdrReadBuf, and hands it to the overload of the same name that works on that buffer object. The
 * buffer overloads clamp cutVer to CURRVERSION, then write or read the fields in the fixed order
 * iID, dwSeq, dwType, and stop at the first non-success code. unpack and load must read in the
 * same order that pack writes. visualize renders the same fields as text, one printVariable call
 * per field.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;

	public class CS_PKG_SELECT_ITEM_REQ : tsf4g_csharp_interface
	{
		public int iID;

		public uint dwSeq;

		public uint dwType;

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cutVer; both are 1, so after clamping
		/// every call works at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = ((uint)(1));

		public static readonly uint CURRVERSION = ((uint)(1));

		public CS_PKG_SELECT_ITEM_REQ()
		{
		}

		/// <summary>
		/// There is nothing to initialize, so this returns TDR_NO_ERROR without touching any field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; a size smaller than
			// the array is allowed, and then only the first size bytes are used.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			// On failure, buffer and usedSize are left exactly as the caller passed them.
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
			{
				// Only on success is buffer reassigned to the write buffer's start and usedSize
				// set to the count of bytes it wrote.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Worked example: a cutVer of 0 or 7 becomes CURRVERSION, which is 1; a cutVer of 1 is
			// kept as it is.
			if (((cutVer == 0) 
						|| (CURRVERSION < cutVer)))
			{
				cutVer = CURRVERSION;
			}
			// A cutVer still below BASEVERSION after clamping returns TDR_ERR_CUTVER_TOO_SMALL
			// before anything is written.
			if ((BASEVERSION > cutVer))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are written in declaration order, and unpack and load read them in this same
			// order, so reordering these calls changes the wire layout on both sides.
			iRet = destBuf.writeInt32(this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwSeq);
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
			// usedSize is set even when unpack fails, so it reports how far reading got before the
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
			iRet = srcBuf.readInt32(ref this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwSeq);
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
			// load differs from unpack only by calling disableEndian on the read buffer before
			// reading; the field order is identical.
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
			iRet = srcBuf.readInt32(ref this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwSeq);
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
			// The text is copied into buffer even when a field fails to print, so a partial
			// rendering can come back together with an error code.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed under its bracketed name with "{0:d}" formatting, and the
			// first failing print stops the rest.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
			if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", this.dwSeq);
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
			// No size-info field is defined for this record, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
	}
}
