/*
 * Holds a request made of a single 32-bit iType value and converts it to and from TDR buffers. The
 * byte[] overloads of pack, unpack and load check the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads. Those overloads normalize cutVer and then
 * write or read iType as one Int32. load differs from unpack only by switching endian handling off
 * on the read buffer first. visualize renders the field as text, and getSizeInfo only reports that
 * size info is not set.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class CS_PKG_GET_SIGN_AWARD_REQ : tsf4g_csharp_interface
	{
		/// <summary>
		/// Sole payload: it is the only value written to or read from the buffer by pack, unpack
		/// and load.
		/// </summary>
		public int	iType;

		public CS_PKG_GET_SIGN_AWARD_REQ()
		{
		}
		public static readonly uint	BASEVERSION = 1;
		public static readonly uint	CURRVERSION = 1;
		/// <summary>
		/// Sets nothing and returns TDR_NO_ERROR, so iType keeps whatever value it already has.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do {
				break;
			} while(false);
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer is
			// built; a size equal to the array length is allowed.
			if(buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are updated only on success; after a failed pack the
				// caller's usedSize keeps its previous value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is taken as CURRVERSION; with both versions at 1,
			// inputs 0, 1 and 9 all end as 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			do
			{
				iRet = destBuf.writeInt32(this.iType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}


			}while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);

			// usedSize is set even when unpack fails, so it reports how far the read got before
			// stopping.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			do
			{
				iRet = srcBuf.readInt32(ref this.iType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}


			}while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns endian handling off on the read buffer before any field is read, the only step
			// that sets load apart from unpack; since the buffer comes by ref, the caller's buffer
			// keeps this setting afterwards.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			do
			{
				iRet = srcBuf.readInt32(ref this.iType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}


			}while(false);

			return iRet;
		}


		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints iType under the label [iType] with the decimal format string, using the given
			// indent and separator.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iType]","{0:d}",this.iType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// No size info is defined for this type, so a call that passes the byte[] overload's
			// checks ends here with TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
