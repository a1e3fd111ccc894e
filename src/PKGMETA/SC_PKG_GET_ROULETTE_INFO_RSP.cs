/*
 * Carries a roulette status response made of iRet, a one-byte current roulette type and three
 * 32-bit free-time values, and converts it between an object and bytes or text. The buffer
 * overloads of pack, unpack and load clamp the cut version, then process the five fields in one
 * fixed order and stop at the first error. The array overloads validate the caller's array, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and call them. visualize renders the same five fields, and
 * getSizeInfo only reports that size information is not set.
 */
namespace PKGMETA
{
	public class SC_PKG_GET_ROULETTE_INFO_RSP:tsf4g_csharp_interface
	{
		public SC_PKG_GET_ROULETTE_INFO_RSP()
		{
		}

		/// <summary>
		/// The five fields below are encoded in declaration order, taking 4 + 1 + 4 + 4 + 4 = 17
		/// bytes in all.
		/// </summary>
		public int iRet;
		public byte bCurRouletteType;
		public int iBronzeFreeTime;
		public int iSilverFreeTime;
		public int iGoldFreeTime;
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With both versions at 1, every cutVer ends up as 1 before encoding: 0 and anything above
		/// 1 are clamped to it.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Returns success only; the five fields keep whatever values they already hold.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return nRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size beyond the array's length. On success usedSize
		/// becomes 17; on failure buffer and usedSize are unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=pack(ref destBuf,cutVer);
			if(nRet==0)
			{
				buffer=destBuf.getBeginPtr();
				usedSize=destBuf.getUsedSize();
			}
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			// The write order is the wire layout shared with unpack and load: iRet,
			// bCurRouletteType, then the bronze, silver and gold times.
			nRet = destBuf.writeInt32(this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			// This single byte sits between 32-bit values, so the three time fields start at
			// offsets 5, 9 and 13.
			nRet = destBuf.writeUInt8(this.bCurRouletteType);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = destBuf.writeInt32(this.iBronzeFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = destBuf.writeInt32(this.iSilverFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = destBuf.writeInt32(this.iGoldFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		/// <summary>
		/// usedSize is set even on failure, reporting the bytes consumed before the failing read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=(unpack(ref srcBuf,cutVer));
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			// A failed read returns at once, so every field after it keeps its earlier value.
			nRet = srcBuf.readInt32(ref this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bCurRouletteType);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readInt32(ref this.iBronzeFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readInt32(ref this.iSilverFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readInt32(ref this.iGoldFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=(load(ref srcBuf,cutVer));
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only thing that sets load apart from unpack; the five reads that
			// follow are the same.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			nRet = srcBuf.readInt32(ref this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bCurRouletteType);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readInt32(ref this.iBronzeFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readInt32(ref this.iSilverFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readInt32(ref this.iGoldFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return nRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Integers print in decimal and the byte in hex, e.g. a bCurRouletteType of 3 shows as
			// 0x03.
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRet]","{0:d}",this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bCurRouletteType]","0x{0:x2}",this.bCurRouletteType);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBronzeFreeTime]","{0:d}",this.iBronzeFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSilverFreeTime]","{0:d}",this.iSilverFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iGoldFreeTime]","{0:d}",this.iGoldFreeTime);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}
		/// <summary>
		/// Validates the array length and size, then defers to the buffer overload and returns its
		/// result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return nRet;
		}
	}
}
