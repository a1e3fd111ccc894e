/*
 * Holds the single int32 result of an add-mail request and converts it to and from 4 bytes. pack
 * and unpack write and read that value, and load reads it after calling disableEndian on the
 * source buffer. visualize prints it as a labelled decimal. Every method uses a local named iRet
 * for its error code, which hides the field, so each use of the field goes through this.iRet.
 */
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
	public class SC_PKG_ADD_MAIL_RSP:tsf4g_csharp_interface
	{
		public SC_PKG_ADD_MAIL_RSP ()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the only value the message carries, and no range is checked when it is packed or
		/// read.
		/// </summary>
		public int iRet;

		public TdrError.ErrorType construct ()
		{
			// This local hides the field, so the value returned says nothing about the field's
			// contents.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		 // end of construct
 
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size past the array's end, before anything is
			// written.
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType ret = pack (ref destBuf, cutVer);
			// buffer and usedSize change only on success, and a successful pack uses 4 bytes.
			if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return ret;
		}


		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{

			// From here on, iRet is the local error code; the field is written below as this.iRet,
			// and without the prefix the error code would be packed instead.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Both version constants are 1, so every cutVer ends up as 1 and the too-small check
			// does not fire.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// write iRet 
				iRet = destBuf.writeInt32 (this.iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}
		// end of pack
 

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			// usedSize is reported even after a failed read.
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// read iRet 
				iRet = srcBuf.readInt32 (ref this.iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}
		// end of unpack
 
	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the only difference from unpack: the source buffer is switched with
			// disableEndian before the read.
			srcBuf.disableEndian ();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// read iRet 
				iRet = srcBuf.readInt32 (ref this.iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}
		// end of load
 
	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			// The text is returned even if printing failed.
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			{
				// visualize iRet 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}
		// end of visulaize
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		 // end of getSizeInfo

		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size info is defined for this type, so this fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		 // end of getSizeInfo

	} // end of SC_PKG_ADD_MAIL_RSP

}	// PKGMETA
