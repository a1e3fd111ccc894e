/*
 * Serializes a response made of a signed result code, two nested shop-info records and a trailing
 * unsigned count, and renders it as indented text. The byte[] overloads validate and wrap the
 * array. The buffer overloads then clamp cutVer and process iRet, stTimeMysteryInfo,
 * stCntMysteryInfo and dwCntInfo in that order, passing the same buffer and clamped version into
 * the nested records' own pack, unpack or load. load calls disableEndian on the read buffer before
 * reading, and the nested load calls receive that same buffer. visualize prints the scalars itself
 * and delegates each nested record one indent level deeper.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public  class SC_PKG_MYSTERY_INFO_RSP : tsf4g_csharp_interface
	{
		/// <summary>
		/// The constructor creates both nested records, so pack, unpack, load and visualize can
		/// call into them on a fresh object without a null check.
		/// </summary>
		public SC_PKG_MYSTERY_INFO_RSP()
		{
			stTimeMysteryInfo = new DT_TIME_SHOP_INFO();
			stCntMysteryInfo = new DT_CNT_SHOP_INFO();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr; 
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null, empty or undersized array is rejected before any buffer wrapper is created,
			// and usedSize is left as it was.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref hostWriteBuf, cutVer);

			// Only a complete pack, nested records included, hands back the begin pointer and used
			// size; any failure leaves both outputs untouched.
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

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. For example, 0 or 2 turns
			// into 1, and that clamped value is what the nested records receive.
			if (0 == cutVer || cutVer > SC_PKG_MYSTERY_INFO_RSP.CURRVERSION)
			{
				cutVer = SC_PKG_MYSTERY_INFO_RSP.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The result code goes first, as a signed 32-bit value, ahead of the nested records.
			terr = destBuf.writeInt32(iRet);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			// The nested record writes into the same destBuf at the current position, so its bytes
			// sit between iRet and stCntMysteryInfo. Its errors stop this pack at once.
			terr = stTimeMysteryInfo.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			terr = stCntMysteryInfo.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			// dwCntInfo is last on the wire. unpack and load read it only after both nested
			// records have consumed their bytes.
			terr = destBuf.writeUInt32(dwCntInfo);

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
			// usedSize is set even when unpack fails, so it holds the used size the read buffer
			// reports at the point of failure.
			usedSize =  srcReadBuf.getUsedSize();
			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > SC_PKG_MYSTERY_INFO_RSP.CURRVERSION)
			{
				cutVer = SC_PKG_MYSTERY_INFO_RSP.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iRet);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			// Reads fill the existing nested objects in place, in pack's order. A failure part way
			// leaves iRet and any earlier record already updated.
			terr = stTimeMysteryInfo.unpack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			terr = stCntMysteryInfo.unpack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			terr = srcBuf.readUInt32(ref dwCntInfo);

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
			// disableEndian is called on srcBuf before any read, and the nested load calls below
			// get this same srcBuf.
			srcBuf.disableEndian();

			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > SC_PKG_MYSTERY_INFO_RSP.CURRVERSION)
			{
				cutVer = SC_PKG_MYSTERY_INFO_RSP.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iRet);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			terr = stTimeMysteryInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			terr = stCntMysteryInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}


			terr = srcBuf.readUInt32(ref dwCntInfo);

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

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRet]","{0:d}", iRet);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// This printVariable overload takes a bool instead of a format, and it prints the
			// record's name line before the record prints its own fields.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stTimeMysteryInfo]", true);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// A negative indent is passed through unchanged; otherwise the nested fields go one
			// level deeper, so an indent of 2 gives them 3.
			if (0 > indent)
			{
				terr = stTimeMysteryInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				terr = stTimeMysteryInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCntMysteryInfo]", true);

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			if (0 > indent)
			{
				terr = stCntMysteryInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				terr = stCntMysteryInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwCntInfo]","{0:d}", dwCntInfo);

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
		/// Signed result code, written and read with writeInt32 and readInt32 unlike the unsigned
		/// fields.
		/// </summary>
		public int iRet;
		/// <summary>
		/// Created in the constructor and serialized right after iRet through its own pack, unpack,
		/// load and visualize.
		/// </summary>
		public DT_TIME_SHOP_INFO stTimeMysteryInfo;
		public DT_CNT_SHOP_INFO stCntMysteryInfo;
		public uint dwCntInfo;
	} 
} 
