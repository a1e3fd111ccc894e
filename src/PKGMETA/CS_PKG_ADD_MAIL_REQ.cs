/*
 * Holds one add-mail request and converts it between its fields and bytes in three ways. pack
 * writes the fields in order and gives szFrom a 4-byte length prefix that is filled in after the
 * string is written. unpack reads that same layout and checks the string. load reads a different
 * layout, in which szFrom always takes 256 bytes and has no prefix. Each byte[] overload checks
 * the array, wraps it in a TDR buffer and calls the buffer overload, and the nested stAcsItem is
 * handled by the matching DT_ITEM method with the same cutVer.
 */
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
	public class CS_PKG_ADD_MAIL_REQ:tsf4g_csharp_interface
	{
		public CS_PKG_ADD_MAIL_REQ ()
		{
			// Fixed 256-byte capacity: pack rejects strings that would not fit here with their
			// terminator, and load reads exactly this many bytes into it.
			szFrom = new byte[256];
			stAcsItem = new DT_ITEM();
		}

		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, every cutVer given to pack, unpack or load ends
		/// up as 1, so the too-small check does not fire while both stay 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ulong ullRecvUin;
		public ulong ullFromUin;
		public byte[] szFrom;
		public uint dwSendType;
		public DT_ITEM stAcsItem;

		/// <summary>
		/// Does nothing and reports success, because the constructor already allocates szFrom and
		/// stAcsItem.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		 // end of construct
 
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any byte is
			// written.
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType ret = pack (ref destBuf, cutVer);
			// buffer and usedSize are updated only on success, so after a failure the caller's
			// usedSize keeps its old value.
			if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return ret;
		}


		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and a version newer than this type knows is
			// lowered to it.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// write ullRecvUin 
				iRet = destBuf.writeUInt64 (ullRecvUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// write ullFromUin 
				iRet = destBuf.writeUInt64 (ullFromUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// The length of szFrom is not known yet, so the code remembers its position and
			// reserves 4 bytes there; the real value is written into that slot once the string is
			// out.
			int iPackSizePos_szFrom = destBuf.getUsedSize ();
			iRet = destBuf.reserve (4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			

			int iPackBegin_szFrom = destBuf.getUsedSize ();
			{
				// write szFrom 
				int condValue_0 = 256;
				int condDefValue_0 = condValue_0;
				// cstrlen counts the bytes before the first zero, so a length of 256 or more fails
				// with TDR_ERR_STR_LEN_TOO_BIG and 255 bytes is the longest accepted.
				int cstrLen_szFrom = TdrTypeUtil.cstrlen (szFrom);
				if (cstrLen_szFrom >= condDefValue_0)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				iRet = destBuf.writeCString (szFrom, cstrLen_szFrom);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// The terminator is written explicitly, so the packed length counts it: "abc"
				// gives 3 bytes plus 1, a prefix of 4, and 8 + 8 + 4 + 4 = 24 bytes written by
				// this point.
				iRet = destBuf.writeUInt8 ((byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			int iUsedSize_szFrom = destBuf.getUsedSize () - iPackBegin_szFrom;
			// Writes the measured length, terminator included, into the slot reserved earlier at
			// its remembered offset.
			iRet = destBuf.writeUInt32 ((uint)iUsedSize_szFrom, iPackSizePos_szFrom);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			

			{
				// write dwSendType 
				iRet = destBuf.writeUInt32 (dwSendType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// write stAcsItem
				iRet = stAcsItem.pack (ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// Reaching here means stAcsItem.pack also succeeded with the same clamped cutVer, so
			// the item's bytes follow dwSendType directly.
			return iRet;
		}
		// end of pack
 

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			// Unlike pack, this overload sets usedSize even when reading fails.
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
				// read ullRecvUin 
				iRet = srcBuf.readUInt64 (ref ullRecvUin);
				// Each read returns at the first error, so fields read before it keep their new
				// values and later ones keep their old ones.
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read ullFromUin 
				iRet = srcBuf.readUInt64 (ref ullFromUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// The prefix that pack wrote is checked before any string byte is read: it must fit in
			// the remaining input and in the szFrom array (256 bytes as constructed), and it must
			// count at least the terminator.
			uint szFrom_len = 0;
			iRet = srcBuf.readUInt32 (ref szFrom_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szFrom_len > srcBuf.getLeftSize ())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if (szFrom_len > szFrom.GetLength (0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > szFrom_len)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			{
				// read szFrom 
				iRet = srcBuf.readCString (ref szFrom, (int)szFrom_len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// The last byte read must be the zero terminator.
				if (szFrom [szFrom_len - 1] != 0)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			  
				// The first zero must also be that last byte: a prefix of 4 with bytes a, b, 0, 0
				// gives cstrlen 2, plus 1 is 3, not 4, so an embedded zero fails with
				// TDR_ERR_STR_LEN_CONFLICT.
				int strLen_szFrom = TdrTypeUtil.cstrlen (szFrom) + 1;
				if (szFrom_len != strLen_szFrom)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			{
				// read dwSendType 
				iRet = srcBuf.readUInt32 (ref dwSendType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read stAcsItem
				iRet = stAcsItem.unpack (ref srcBuf, cutVer);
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
			// The source buffer gets disableEndian before any read; unpack makes no such call.
			srcBuf.disableEndian ();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			{
				// read ullRecvUin 
				iRet = srcBuf.readUInt64 (ref ullRecvUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read ullFromUin 
				iRet = srcBuf.readUInt64 (ref ullFromUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// fixed-length string
				int condValue_0 = 256;
				int condDefValue_0 = condValue_0;
				// szFrom is read as exactly 256 bytes, with no length prefix and none of unpack's
				// terminator checks, so this layout is not the one pack writes.
				var szFrom_len = condDefValue_0;
				var read_len_szFrom = szFrom_len;
				{
					// read szFrom 
					iRet = srcBuf.readCString (ref szFrom, read_len_szFrom);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						return iRet;
				}
			}

			{
				// read dwSendType 
				iRet = srcBuf.readUInt32 (ref dwSendType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// read stAcsItem
				iRet = stAcsItem.load (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// Reaching here means DT_ITEM.load, not unpack, read the nested item with the same
			// clamped cutVer.
			return iRet;
		}
		// end of load
 
	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			// The text is handed back even when a field fails, so the caller gets whatever was
			// printed before the error.
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			{
				// visualize ullRecvUin 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullRecvUin]", "{0:d}", ullRecvUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// visualize ullFromUin 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullFromUin]", "{0:d}", ullFromUin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// visualize szFrom 
				iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szFrom]", szFrom);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// visualize dwSendType 
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwSendType]", "{0:d}", dwSendType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			{
				// visualize stAcsItem
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stAcsItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// A negative indent is passed to the nested item unchanged; otherwise its fields
				// print one level deeper, under the header just written.
				if (0 > indent)
					iRet = stAcsItem.visualize (ref destBuf, indent, separator);
				else
					iRet = stAcsItem.visualize (ref destBuf, indent + 1, separator);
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
			// An invalid array fails above with TDR_ERR_INVALID_BUFFER_PARAMETER, and any valid
			// one reaches the overload below.
			TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		 // end of getSizeInfo

		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size-info field is defined for this type, so every call fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		 // end of getSizeInfo

	} // end of CS_PKG_ADD_MAIL_REQ

}	// PKGMETA
