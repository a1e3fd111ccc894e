/*
 * Serializes a request of four unsigned fields (wIndex, dwId, dwType and dwCnt) to and from a TDR
 * buffer, and renders them as text. The byte[] overloads check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and call the buffer overloads. Those clamp cutVer, then write or read the fields
 * in one fixed order and stop at the first error. load matches unpack except that it first calls
 * disableEndian on the read buffer, and visualize prints each field in decimal.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public  class CS_PKG_TIME_MYSTERY_BUY_REQ : tsf4g_csharp_interface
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
			// A null, empty or undersized array fails here with TDR_ERR_INVALID_BUFFER_PARAMETER
			// before anything is written.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref hostWriteBuf, cutVer);

			// On any error the caller's buffer and usedSize stay as they were; only success hands
			// back the begin pointer and the byte count.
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

			// Clamps the version so that 0, or anything above CURRVERSION such as 3, is treated as
			// CURRVERSION, which is 1.
			if (0 == cutVer || cutVer > CS_PKG_TIME_MYSTERY_BUY_REQ.CURRVERSION)
			{
				cutVer = CS_PKG_TIME_MYSTERY_BUY_REQ.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Writes wIndex as 16 bits, then dwId, dwType and dwCnt as 32 bits each, 14 bytes in
			// all when laid end to end. unpack and load read them back in this same order, so any
			// reordering has to be made in all three methods.
			terr = destBuf.writeUInt16(wIndex);

			// Each step returns at its first error, so later fields are not attempted.
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeUInt32(dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeUInt32(dwType);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeUInt32(dwCnt);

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
			// usedSize is assigned even when unpack fails, taking whatever used size the read
			// buffer reports at the failing read.
			usedSize =  srcReadBuf.getUsedSize();
			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CS_PKG_TIME_MYSTERY_BUY_REQ.CURRVERSION)
			{
				cutVer = CS_PKG_TIME_MYSTERY_BUY_REQ.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Reads mirror pack's order and widths. Because each read writes straight into a
			// field, a failure part way leaves the earlier fields holding new values and the rest
			// holding their old ones.
			terr = srcBuf.readUInt16(ref wIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt32(ref dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt32(ref dwType);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt32(ref dwCnt);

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
			// This call is the only step that sets load apart from unpack; the reads below are the
			// same four fields in the same order.
			srcBuf.disableEndian();

			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CS_PKG_TIME_MYSTERY_BUY_REQ.CURRVERSION)
			{
				cutVer = CS_PKG_TIME_MYSTERY_BUY_REQ.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readUInt16(ref wIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt32(ref dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt32(ref dwType);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt32(ref dwCnt);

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

			// Each field is printed in decimal after its bracketed name, so a wIndex of 7 shows
			// the value 7.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wIndex]","{0:d}", wIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwId]","{0:d}", dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwType]","{0:d}", dwType);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCnt]","{0:d}", dwCnt);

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


		/// <summary>
		/// These C# types set the wire widths: ushort for wIndex and uint for the other three,
		/// which matches the writeUInt16 and writeUInt32 calls in pack.
		/// </summary>
		public ushort wIndex;
		public uint dwId;
		public uint dwType;
		public uint dwCnt;
	} 
} 
