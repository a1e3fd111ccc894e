/*
 * Serializes a request that holds a 32-bit dwSeq followed by a nested DT_NEW_FRAGMENT, using the
 * tsf4g TDR buffer classes. The byte-array overloads of pack, unpack and load check the array and
 * size, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those overloads
 * clamp cutVer, handle dwSeq, and then pass the same buffer and version to stFra. visualize
 * renders the same two fields as text, with the fragment indented one level deeper. Every path
 * keeps dwSeq before stFra, and the reading and writing paths must stay in that order.
 */
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class CS_PKG_HERO_ADD_EXP_REQ : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		public uint dwSeq;
		/// <summary>
		/// Created in the constructor, so pack, unpack, load and visualize can delegate to it
		/// without a null check; setting it to null would make those calls throw a
		/// NullReferenceException.
		/// </summary>
		public DT_NEW_FRAGMENT stFra;
		public CS_PKG_HERO_ADD_EXP_REQ()
		{
			stFra = new DT_NEW_FRAGMENT();
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without resetting dwSeq or stFra, so it does not clear a reused
		/// instance.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size is how many bytes of the array the writer may use and may not exceed its
			// length; for example, a 16-byte array with size 20 is rejected here, before any
			// writer exists.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// The caller's buffer reference and usedSize change only on success, so after a failed
			// pack usedSize keeps whatever value the caller passed in.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps the requested version into range: with BASEVERSION and CURRVERSION both 1, a
			// cutVer of 0 or 5 becomes 1 before anything is written.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt32(this.dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The fragment is packed right after dwSeq with the same clamped cutVer. unpack and
			// load read in this same order, so reordering here alone would misalign every field
			// after the first.
			iRet = stFra.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is assigned even when unpack failed, so it reports how far the reader got
			// rather than a complete message length.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref this.dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = stFra.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on the read buffer before reading anything.
			// It then passes that same buffer to stFra.load.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref this.dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = stFra.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf=new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", this.dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFra]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed to the fragment unchanged; otherwise the fragment is
			// printed one level deeper, so indent 2 becomes 3.
			if ( 0 > indent )
			{
				iRet = stFra.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stFra.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer and never assigns sizeInfo. The
			// byte-array overload above therefore ends with this same code once its argument
			// checks pass.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	}
}
