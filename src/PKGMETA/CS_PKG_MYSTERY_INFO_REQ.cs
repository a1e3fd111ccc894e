/*
 * Serializes a request that holds a single byte field, bPad, to and from a TDR buffer, and renders
 * it as text. Each byte[] overload of pack, unpack and load checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and calls the buffer overload. The buffer overload clamps the
 * requested version, then writes or reads bPad. load differs from unpack only in that it first
 * calls disableEndian on the read buffer, and visualize prints the field into a TdrVisualBuf.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public  class CS_PKG_MYSTERY_INFO_REQ : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr; 
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, fails here before any buffer
			// object is built, and usedSize is left untouched.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref hostWriteBuf, cutVer);

			// Only on success is buffer replaced with the write buffer's begin pointer and
			// usedSize set, so after a failure the caller's array and count are unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION means the current version. For example, 0 and 5
			// both become 1, so callers can pass 0 to get the newest layout.
			if (0 == cutVer || cutVer > CS_PKG_MYSTERY_INFO_REQ.CURRVERSION)
			{
				cutVer = CS_PKG_MYSTERY_INFO_REQ.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The whole wire form is this one byte. pack, unpack and load must keep the same field
			// order for data to round-trip.
			terr = destBuf.writeUInt8(bPad);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcReadBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType terr = unpack(ref srcReadBuf, cutVer);
			// usedSize is set whatever unpack returned, so after a failure it holds the used size
			// the read buffer reports at that point.
			usedSize =  srcReadBuf.getUsedSize();
			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CS_PKG_MYSTERY_INFO_REQ.CURRVERSION)
			{
				cutVer = CS_PKG_MYSTERY_INFO_REQ.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readUInt8(ref bPad);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcReadBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType terr = load(ref srcReadBuf, cutVer);
			usedSize =  srcReadBuf.getUsedSize();
			return terr;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only step that sets load apart from unpack; the field reads that
			// follow are the same.
			srcBuf.disableEndian();

			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CS_PKG_MYSTERY_INFO_REQ.CURRVERSION)
			{
				cutVer = CS_PKG_MYSTERY_INFO_REQ.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readUInt8(ref bPad);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public TdrError.ErrorType visualize(ref string buffer , int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			 TdrError.ErrorType terr = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return terr;
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints bPad as two-digit lowercase hex, so a value of 10 is shown as 0x0a.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bPad]", "0x{0:x2}" , bPad);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			return terr;
		}

		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}

			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType terr = getSizeInfo(hostReadBuf, ref sizeInfo);

			return terr;

		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public byte bPad;
	} 
} 
