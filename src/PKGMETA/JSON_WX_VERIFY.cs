/*
 * Three message types turn their fields into bytes and back through the tsf4g_tdr_csharp buffer
 * classes, and they all follow the same pattern. Each byte-array overload of pack, unpack or load
 * checks the caller's buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and hands it to the
 * overload that takes the wrapper. That overload clamps cutVer and then writes or reads the fields
 * in declaration order, stopping at the first non-success status. pack and unpack put a 4-byte
 * length in front of each string, while load reads strings as fixed 256-byte blocks with no
 * prefix. visualize renders the fields as text, and getSizeInfo is not supported by any of the
 * three.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;

	/// <summary>
	/// Holds a single 32-bit integer. Its packed form is exactly 4 bytes, so the write, read and
	/// load paths all move just that one value.
	/// </summary>
	public class JSON_WX_CMD_UBAN_PLAYER_RSP : tsf4g_csharp_interface
	{
		/// <summary>
		/// Inside the methods below, the bare name iRet is a local status code that hides this
		/// field, so the field is only ever reached as this.iRet.
		/// </summary>
		public int iRet;

		public JSON_WX_CMD_UBAN_PLAYER_RSP()
		{
		}

		new public static readonly uint BASEVERSION = 1;
		new public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Has nothing to set up and returns success without touching any field.
		/// </summary>
		new public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// A null buffer, an empty buffer, or a size larger than the array fails at once with no
		/// write attempted. buffer and usedSize are updated only when packing succeeds, so after an
		/// error the caller still holds its own array and its old usedSize.
		/// </summary>
		new public TdrError.ErrorType pack(ref byte[] buffer, int size, 
									ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer is reassigned to the writer's start array, which lets the caller keep
				// whatever array the writer ends up holding.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		new public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example,
			// both 0 and 5 become 1, so a caller can pass 0 to mean the newest layout.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The whole payload is this 4-byte field, so a successful pack leaves usedSize at 4.
			iRet = destBuf.writeInt32(this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set whether unpack succeeded or not, so after a failure it shows how far the
		/// reader got.
		/// </summary>
		new public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
									ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the same 4-byte integer that pack writes, under the same cutVer clamping.
		/// </summary>
		new public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			iRet = srcBuf.readInt32(ref this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		new public TdrError.ErrorType load(ref byte[] buffer, int size,
								ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Same field order as unpack. The difference is the reader setting changed on the next
		/// line before anything is read.
		/// </summary>
		new public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so whatever byte-order handling the reader would apply is
			// off for every field that load reads.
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

			iRet = srcBuf.readInt32(ref this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		} 

		/// <summary>
		/// Builds a fresh TdrVisualBuf and copies out its text even when rendering failed part way,
		/// so the string may hold only the fields printed before the error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);			
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		
		new public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the field under the label [iRet] as a decimal integer.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iRet]", "{0:d}", this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// This overload has no null check on buffer. If the buffer passes its checks, the result
		/// comes from the overload below, which only ever returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		new public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// Reports that no size information is defined for this type, whatever srcBuf holds.
		/// </summary>
		new public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// Carries two NUL-terminated byte strings. In pack and unpack form each one is a 4-byte length
	/// followed by the bytes and a terminating 0.
	/// </summary>
	public class JSON_WX_CHECK_TOKEN : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both arrays are created with 256 bytes in the constructor. That capacity limits unpack
		/// to 256 bytes per string including the terminator, and pack to 255 bytes of text.
		/// </summary>
		public byte[] szAccessToken;
		public byte[] szOpenid;

		public JSON_WX_CHECK_TOKEN()
		{
			szAccessToken = new byte[256];
			szOpenid = new byte[256];
		}

		new public static readonly uint BASEVERSION = 1;
		new public static readonly uint CURRVERSION = 1;

		new public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		new public TdrError.ErrorType pack(ref byte[] buffer, int size, 
									ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		new public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

			// Remembers where the length prefix will go and skips 4 bytes for it. The real length
			// is only known after the string is written, and it is filled in later.
			int szAccessTokenPosBegin = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int szAccessTokenPosAftLen = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first 0. A length of 256 or more is refused,
			// because the text plus its terminator would no longer fit a 256-byte array on the
			// reading side.
			int szAccessTokenActLen = TdrTypeUtil.cstrlen(szAccessToken);
			if (256 <= szAccessTokenActLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szAccessToken, szAccessTokenActLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// An explicit 0 byte is written after the text. This terminator is what unpack checks
			// for at the end of each string.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The stored length covers the text plus its terminator. For "abc" it is 4, so the
			// string takes 8 bytes in total with its prefix.
			int szAccessTokenSize = destBuf.getUsedSize() - szAccessTokenPosAftLen;

			// Writes the length back into the 4 bytes reserved earlier, at the saved position,
			// without moving the writer's end.
			iRet = destBuf.writeUInt32((uint)szAccessTokenSize, szAccessTokenPosBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The second string is written the same way: reserve a prefix, write the text and a 0,
			// then fill in the length.
			int szOpenidPosBegin = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int szOpenidPosAftLen = destBuf.getUsedSize();
			int szOpenidActLen = TdrTypeUtil.cstrlen(szOpenid);
			if (256 <= szOpenidActLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenid, szOpenidActLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szOpenidSize = destBuf.getUsedSize() - szOpenidPosAftLen;

			iRet = destBuf.writeUInt32((uint)szOpenidSize, szOpenidPosBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		new public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
									ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();

			return iRet;
		}

		new public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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


			uint byActualLen = 0;

			// Reads the 4-byte prefix that pack wrote in front of the string's bytes.
			iRet = srcBuf.readUInt32(ref byActualLen);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length is checked before any string bytes are read. It must fit in the unread
			// part of the buffer, must not exceed the 256-byte field, and must be at least 1 so
			// that a terminator exists.
			if (byActualLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)byActualLen > szAccessToken.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > byActualLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			// Copies exactly byActualLen bytes into the field. Any bytes beyond that keep their
			// earlier contents.
			iRet = srcBuf.readCString(ref szAccessToken, (int)byActualLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return (iRet);
			}

			// The last byte counted by the prefix must be the 0 terminator that pack writes.
			if ('\0' != szAccessToken[byActualLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// An earlier 0 inside the counted bytes is also rejected. For example, a prefix of 4
			// with bytes 'a','b',0,0 gives cstrlen 2 + 1 = 3, which does not equal 4.
			int actLen = TdrTypeUtil.cstrlen(szAccessToken)+1;
			if(byActualLen != actLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint byActualLen1 = 0;

			// The second string goes through the same prefix, bounds and terminator checks as the
			// first, this time against szOpenid.
			iRet = srcBuf.readUInt32(ref byActualLen1);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (byActualLen1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)byActualLen1 > szOpenid.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > byActualLen1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szOpenid, (int)byActualLen1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return (iRet);
			}

			if ('\0' != szOpenid[byActualLen1-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int actLen1 = TdrTypeUtil.cstrlen(szOpenid)+1;
			if(byActualLen1 != actLen1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return iRet;
		}

		new public TdrError.ErrorType load(ref byte[] buffer, int size,
								ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();

			return iRet;
		}

		new public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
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


			// load has no length prefix to read. It asks the reader for 256 bytes per string, so
			// the two strings together take 512 bytes.
			int szAccessTokenActLenLoad = 256;
			iRet = srcBuf.readCString(ref szAccessToken, szAccessTokenActLenLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int szOpenidActLenLoad = 256;
			// Reads the second fixed 256-byte block straight after the first, with no check on
			// where the terminator falls.
			iRet = srcBuf.readCString(ref szOpenid, szOpenidActLenLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		} 

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);			
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		
		new public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints each string under a bracketed label, in the same order as the fields are
			// packed.
			iRet = TdrBufUtil.printString(ref destBuf, indent,  separator, "[szAccessToken]", szAccessToken); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent,  separator, "[szOpenid]", szOpenid); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Follows the same path as the other types' getSizeInfo. After its buffer checks pass, it
		/// can only return TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		new public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		new public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// An integer followed by one NUL-terminated string. For a message of "ok", pack writes 4 + 4 +
	/// 3 = 11 bytes.
	/// </summary>
	public class JSON_WX_CHECK_TOKEN_RSP : tsf4g_csharp_interface
	{
		/// <summary>
		/// As in the first type, this field is hidden inside the methods by a local status variable
		/// with the same name, and is written as this.iRet.
		/// </summary>
		public int iRet;
		/// <summary>
		/// A 256-byte buffer, so the text can be at most 255 bytes and the unpacked length at most
		/// 256.
		/// </summary>
		public byte[] szMsg;

		public JSON_WX_CHECK_TOKEN_RSP()
		{
			szMsg = new byte[256];
		}

		new public static readonly uint BASEVERSION = 1;
		new public static readonly uint CURRVERSION = 1;

		new public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		new public TdrError.ErrorType pack(ref byte[] buffer, int size, 
									ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		new public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

			// The integer comes first, so the string's length prefix always starts at an offset 4
			// bytes further than it would alone.
			iRet = destBuf.writeInt32(this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Encodes szMsg the same way as the strings of the type above: reserved prefix, text,
			// 0 terminator, then the length written back.
			int szMsgPosBegin = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int szMsgPosAftLen = destBuf.getUsedSize();
			int szMsgActLen = TdrTypeUtil.cstrlen(szMsg);
			if (256 <= szMsgActLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szMsg, szMsgActLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szMsgSize = destBuf.getUsedSize() - szMsgPosAftLen;

			iRet = destBuf.writeUInt32((uint)szMsgSize, szMsgPosBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		new public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
									ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();

			return iRet;
		}

		new public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			iRet = srcBuf.readInt32(ref this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The prefix read here is rejected if it is 0, larger than the bytes left, or larger
			// than 256. The string must then end in its only 0 byte.
			uint byActualLen = 0;

			iRet = srcBuf.readUInt32(ref byActualLen);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (byActualLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			else if ((int)byActualLen > szMsg.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > byActualLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szMsg, (int)byActualLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return (iRet);
			}

			if ('\0' != szMsg[byActualLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int actLen = TdrTypeUtil.cstrlen(szMsg)+1;
			if(byActualLen != actLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return iRet;
		}

		new public TdrError.ErrorType load(ref byte[] buffer, int size,
								ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();

			return iRet;
		}

		new public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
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

			iRet = srcBuf.readInt32(ref this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// load's fixed layout is 4 bytes for the integer followed by a 256-byte string block,
			// 260 bytes in all, with no length prefix.
			int szMsgActLenLoad = 256;
			iRet = srcBuf.readCString(ref szMsg, szMsgActLenLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		} 

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);			
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		
		new public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the integer in decimal and then the string, stopping at the first print that
			// fails.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iRet]", "{0:d}", this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent,  separator, "[szMsg]", szMsg); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		new public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// No size information is defined here either, so this always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		new public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

} // end of namespace
