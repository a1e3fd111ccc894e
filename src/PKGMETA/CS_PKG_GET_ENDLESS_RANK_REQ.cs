/*
 * Holds a two-byte request made of a page number and a page size, and moves it between an object
 * and a byte stream or text. The array-based pack, unpack and load check the caller's array, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer-based overloads. Those overloads
 * clamp the cut version and then write or read bPageno followed by bPagesize. visualize renders
 * the same two fields as text, and getSizeInfo only reports that no size information is set.
 */
namespace PKGMETA
{
	public class CS_PKG_GET_ENDLESS_RANK_REQ:tsf4g_csharp_interface
	{
		public CS_PKG_GET_ENDLESS_RANK_REQ()
		{
		}

		/// <summary>
		/// As a byte this holds 0 to 255, so larger values cannot be carried in this request.
		/// </summary>
		public byte bPageno;
		public byte bPagesize;
		/// <summary>
		/// Together these bound the cut version. A cutVer of 0 or above CURRVERSION is treated as
		/// CURRVERSION, and anything still below BASEVERSION is rejected with
		/// TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Reports success without touching bPageno or bPagesize, so it does not reset them.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return nRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		/// buffer and usedSize are updated only when packing succeeds, so on failure usedSize keeps
		/// its prior value. A successful pack uses 2 bytes, one per field.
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
			// Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 is kept.
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			// The order here is the wire order and must match unpack and load. Swapping the writes
			// would make the receiver read the page size as the page number.
			nRet = destBuf.writeUInt8(this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = destBuf.writeUInt8(this.bPagesize);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when reading fails, showing how many bytes were
		/// consumed before the error.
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
			// Each read stops at the first error, so any later field keeps its old value.
			nRet = srcBuf.readUInt8(ref this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bPagesize);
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
			// load differs from unpack only in calling disableEndian on the source buffer before
			// reading; the field order is the same.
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
			nRet = srcBuf.readUInt8(ref this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bPagesize);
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
			// Bytes print as two hex digits, so a bPageno of 10 appears as 0x0a.
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bPageno]","0x{0:x2}",this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bPagesize]","0x{0:x2}",this.bPagesize);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}
		/// <summary>
		/// Checks the array length and size, then wraps the array and defers to the buffer
		/// overload.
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return nRet;
		}
	}
}
