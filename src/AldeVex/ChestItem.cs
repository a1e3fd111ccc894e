/*
 * Holds one chest entry of four numeric fields and converts it to and from byte buffers and to
 * readable text. Each byte[] entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf
 * and hands it to the overload that takes the buffer object. That overload writes or reads
 * dwItemID, dwItemType, dwItemNum and fRate in that fixed order and stops at the first error code.
 * pack and unpack must keep the same field order for a round trip to work. load reads the same
 * sequence after calling disableEndian on the reader.
 */
namespace AldeVex
{
	public class ChestItem : tsf4g_csharp_interface
	{
		public ChestItem()
		{
		}
		/// <summary>
		/// These two constants bound the cutVer argument of pack, unpack and load. With both set to
		/// 1, every accepted cutVer resolves to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwItemID;
		public uint dwItemType;
		public uint dwItemNum;
		public float fRate;

		/// <summary>
		/// Changes no field and always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}

		/// <summary>
		/// A null or empty array, or a size beyond the array's length, is refused before anything
		/// is written. A size smaller than the array is accepted and is the limit given to the
		/// writer. On success, buffer is replaced by the writer's begin pointer and usedSize
		/// becomes the bytes written; on failure both keep their incoming values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _error)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint _cutVer = cutVer;
			// Worked cases: a cutVer of 0 becomes CURRVERSION, a cutVer of 5 is above CURRVERSION
			// and also becomes 1, and a cutVer of 1 stays 1.
			if (_cutVer == 0 || CURRVERSION < _cutVer)
			{
				_cutVer = CURRVERSION;
			}

			// Fails only when the resolved version is below BASEVERSION. With both constants at 1
			// this check cannot fail.
			if (BASEVERSION > _cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Fields are written in declaration order, and unpack and load read them in this same
			// order. Moving one write here without changing the readers would shift every later
			// field.
			_ret = destBuf.writeUInt32(dwItemID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwItemType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeFloat(fRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when reading fails, so it then tells how far the
		/// reader got before the error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return _error;
		}

		/// <summary>
		/// Fields are filled one at a time. After a failed read, the earlier fields already hold
		/// new values while the later ones keep their old values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint _cutVer = cutVer;
			if (_cutVer == 0 || CURRVERSION < _cutVer)
			{
				_cutVer = CURRVERSION;
			}

			if (BASEVERSION > _cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = srcBuf.readUInt32(ref dwItemID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwItemType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readFloat(ref fRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before the version check, so it runs even when load then
			// returns an error.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint _cutVer = cutVer;
			if (_cutVer == 0 || CURRVERSION < _cutVer)
			{
				_cutVer = CURRVERSION;
			}

			if (BASEVERSION > _cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = srcBuf.readUInt32(ref dwItemID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwItemType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readFloat(ref fRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// The text gathered so far is copied into buffer even when a field fails to print, so the
		/// result may be partial.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return _error;
		}

		/// <summary>
		/// Each field is labelled with its bracketed name. Integers use the {0:d} format and fRate
		/// uses {0:g}, and printing stops at the first failing field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemID]", "{0:d}", dwItemID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemType]", "{0:d}", dwItemType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", dwItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRate]", "{0:g}", fRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Checks only the array length and the size, then passes a reader to the overload below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
			return _error;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers
		/// cannot obtain a size from this type.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
