/*
 * Holds one fetch-mail request made of three numbers and converts it between its fields and bytes.
 * pack and unpack write and read ullUin, dwMailId and dwType in that order, which is 8 + 4 + 4 =
 * 16 bytes. load reads the same order after calling disableEndian on the source buffer. The byte[]
 * overloads check the array, wrap it in a TDR buffer and call the buffer overloads, and visualize
 * prints each field as labelled text.
 */
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
	public class CS_PKG_FETCH_MAIL_REQ:tsf4g_csharp_interface
	{
		public CS_PKG_FETCH_MAIL_REQ ()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ulong ullUin;
		public uint dwMailId;
		public uint dwType;

		/// <summary>
		/// The class has only value fields, so there is nothing to set up and this just reports
		/// success.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		 // end of construct
 
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond its length, is rejected before packing
			// starts.
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType ret = pack (ref destBuf, cutVer);
			// On failure neither buffer nor usedSize is changed.
			if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return ret;
		}


		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Both version constants are 1, so a cutVer of 0, 1 or anything larger becomes 1, and
			// the too-small check below does not fire.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// write ullUin 
				iRet = destBuf.writeUInt64 (ullUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// write dwMailId 
				iRet = destBuf.writeUInt32 (dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// write dwType 
				iRet = destBuf.writeUInt32 (dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// With no strings and no nested items, the packed size is fixed at 16 bytes for every
			// request.
			return iRet;
		}
		// end of pack
 

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			// usedSize is set whether or not the read succeeded.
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
				// read ullUin 
				iRet = srcBuf.readUInt64 (ref ullUin);
				// A short input stops at the first field that cannot be read, and fields before it
				// keep the values already read.
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read dwMailId 
				iRet = srcBuf.readUInt32 (ref dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read dwType 
				iRet = srcBuf.readUInt32 (ref dwType);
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
			// load differs from unpack only in this call on the source buffer before reading.
			srcBuf.disableEndian ();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// read ullUin 
				iRet = srcBuf.readUInt64 (ref ullUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read dwMailId 
				iRet = srcBuf.readUInt32 (ref dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read dwType 
				iRet = srcBuf.readUInt32 (ref dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}
		// end of load
 
	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			// Text is collected in a fresh TdrVisualBuf and handed back even if a field failed to
			// print.
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// Each field is printed as a decimal under its bracketed name, and the first failing
			// print stops the rest.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			{
				// visualize ullUin 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullUin]", "{0:d}", ullUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// visualize dwMailId 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwMailId]", "{0:d}", dwMailId);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// visualize dwType 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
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
			// No size-info field exists for this type, so this fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO; the byte[] overload can only return the
			// invalid-buffer error before reaching it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		 // end of getSizeInfo

	} // end of CS_PKG_FETCH_MAIL_REQ

}	// PKGMETA
