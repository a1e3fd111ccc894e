/*
 * Serializes a record of three unsigned 32-bit values through the tsf4g TDR buffers. pack and
 * unpack use one 4-byte slot per field, 12 bytes in all, and load reads the same 12 bytes after
 * disabling endian handling on the reader. visualize prints the three fields as labeled text. The
 * byte-array overloads validate the buffer and delegate to the buffer-object overloads, and every
 * path walks dwID, dwMonsterLevel and dwMonsterLevelScale in that order.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	public class ResPVPLevelConfig : tsf4g_csharp_interface
	{
		public uint dwID;
		public uint dwMonsterLevel;
		public uint dwMonsterLevelScale;

		public ResPVPLevelConfig()
		{
		}

		/// <summary>
		/// With both versions at 1, a cutVer of 0 or above 1 becomes 1, and every accepted version
		/// gives the same layout.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// Leaves the fields as they are and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nErrCode = TdrError.ErrorType.TDR_NO_ERROR;
			return nErrCode;
		}

		/// <summary>
		/// On success buffer becomes the writer's begin pointer and usedSize the number of bytes
		/// written, 12; on failure usedSize is not touched.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType nRet = this.pack(ref destBuf, cutVer);

			if (nRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return nRet;
		}

		/// <summary>
		/// Writes the three fields in order and stops at the first failed write, leaving the
		/// earlier bytes in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = destBuf.writeUInt32(this.dwID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwMonsterLevel);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt32(this.dwMonsterLevelScale);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// usedSize is taken from the reader whether or not decoding succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType nRet = this.unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return nRet;
		}

		/// <summary>
		/// Fields read before a failure keep their new values, and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt32(ref this.dwID);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwMonsterLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwMonsterLevelScale);

			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// Validates the buffer like the other wrappers and reports the bytes the reader consumed,
		/// even on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType nRet = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return nRet;
		}

		/// <summary>
		/// Reads the same 12-byte sequence as unpack, but disables endian handling on srcBuf first,
		/// and nothing here turns it back on.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readUInt32(ref this.dwID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwMonsterLevel);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt32(ref this.dwMonsterLevelScale);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// The text is handed back through buffer even when rendering fails partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType nRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return nRet;
		}

		/// <summary>
		/// Emits one labeled decimal entry per field and returns at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterLevel]", "{0:d}", this.dwMonsterLevel);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}

			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterLevelScale]", "{0:d}", this.dwMonsterLevelScale);
			if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			return nRet;
		}

		/// <summary>
		/// Validates the buffer, then defers to the overload below, which never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType nRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return nRet;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo keeps
		/// whatever value the caller passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}
	}
}
