/*
 * Holds a profile record of four 256-byte C-string buffers and three 32-bit integers, and converts
 * it to and from TDR binary buffers and a readable text dump. pack writes each string as a 4-byte
 * length slot, then its bytes and a terminating zero, then the three integers. unpack reads that
 * same layout back and checks each length against the remaining input, the target array and the
 * terminator. load reads a different layout with no length prefixes. It calls readCString with a
 * fixed size of 256 for each string after calling disableEndian on the source buffer. Each
 * byte-array overload wraps the caller's array (or, for visualize, a new text buffer) and forwards
 * to the buffer overload that does the work.
 */
namespace PKGMETA
{
	public class DT_QQ_PROFILE : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		/// <summary>
		/// member variable
		/// </summary>
		public byte[] szNickName;
		/// <summary>
		/// Like szNickName above, this is a 256-byte buffer that holds a zero-terminated string.
		/// pack accepts at most 255 content bytes before the terminator it adds.
		/// </summary>
		public byte[] szGender;
		public byte[] szPicture40;
		public byte[] szPicture100;
		/// <summary>
		/// These three integers always follow the four strings, in this order, in the pack, unpack
		/// and load layouts.
		/// </summary>
		public int iYellow_vip;
		public int iYellow_vip_level;
		public int iYellow_year_vip;

		/// <summary>
		/// Ctor
		/// </summary>
		public DT_QQ_PROFILE()
		{
			// unpack and load read into these arrays in place. unpack bounds each incoming length
			// by the array's actual length, so the 256 here is also the unpack limit, while pack
			// checks a fixed 256.
			szNickName = new byte[256];
			szGender = new byte[256];
			szPicture40 = new byte[256];
			szPicture100 = new byte[256];
		}

		/// <summary>
		/// Const variable
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Both versions are 1, so a cutVer of 0 or 5 is clamped to 1, and 1 then passes the
		/// BASEVERSION check.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Interface
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			// Does nothing to the fields and reports success; the field state comes from the
			// constructor.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer is built. The size limits how many bytes TdrWriteBuf may use.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success; on any error usedSize keeps the
				// value the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION means "use the current version"; anything
			// left below BASEVERSION is refused.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

{
			// Reserves a 4-byte slot for the length and then writes the string. Afterwards it
			// writes the byte count since oldUsedSize1 back into the slot at oldUsedSize2. For
			// example, "abc" gives cstrlen 3, so 3 bytes plus a zero byte follow a prefix of 4,
			// for 8 bytes in all.
			int oldUsedSize2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }

			int oldUsedSize1 = destBuf.getUsedSize();
			int szNickName1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName);
			// A length of 256 or more would leave no room for the terminator within the 256-byte
			// limit that unpack also enforces.
			if (szNickName1 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szNickName, szNickName1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			{
				// The terminator is written separately because writeCString is given only the
				// cstrlen bytes. The prefix therefore counts content plus one.
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			uint src_size1 = (uint)(destBuf.getUsedSize() - oldUsedSize1);
			iRet = destBuf.writeUInt32(src_size1, oldUsedSize2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
}

{
			// szGender uses the same reserve, write, terminate and back-fill steps as the nickname
			// block.
			int oldUsedSize2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }

			int oldUsedSize1 = destBuf.getUsedSize();
			int szGender1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGender);
			if (szGender1 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szGender, szGender1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			{
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			uint src_size1 = (uint)(destBuf.getUsedSize() - oldUsedSize1);
			iRet = destBuf.writeUInt32(src_size1, oldUsedSize2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
}

{
			// szPicture40 uses the same length-prefixed layout.
			int oldUsedSize2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }

			int oldUsedSize1 = destBuf.getUsedSize();
			int szPicture401 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPicture40);
			if (szPicture401 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPicture40, szPicture401);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			{
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			uint src_size1 = (uint)(destBuf.getUsedSize() - oldUsedSize1);
			iRet = destBuf.writeUInt32(src_size1, oldUsedSize2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
}

{
			// szPicture100 uses the same length-prefixed layout, the last of the four strings.
			int oldUsedSize2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }

			int oldUsedSize1 = destBuf.getUsedSize();
			int szPicture1002 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPicture100);
			if (szPicture1002 >= 256)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPicture100, szPicture1002);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			{
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			uint src_size1 = (uint)(destBuf.getUsedSize() - oldUsedSize1);
			iRet = destBuf.writeUInt32(src_size1, oldUsedSize2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
}
{
				// The integers are written with no prefix or padding, 4 bytes each, right after
				// the last string.
				iRet = destBuf.writeInt32(iYellow_vip);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			{
				iRet = destBuf.writeInt32(iYellow_vip_level);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			{
				iRet = destBuf.writeInt32(iYellow_year_vip);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Unlike pack, usedSize is set even when unpacking fails, so it reports how far the
			// read buffer advanced before the error.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Same cutVer clamping as pack. With both versions at 1 the layout never varies by
			// version.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			uint src_size2 = 0;
			// Reads the nickname's length prefix and refuses any value that claims more bytes than
			// the buffer still holds, before any string bytes are read.
			iRet = srcBuf.readUInt32(ref src_size2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
			if (src_size2 > srcBuf.getLeftSize())
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

{
			// The length must fit the destination array, so readCString cannot write past it. It
			// must also be at least 1, because even an empty string carries its terminator.
			if ((int)src_size2 > szNickName.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > src_size2)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szNickName, (int)src_size2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){ return iRet; }
			// The last counted byte must be zero, and the string length plus one must equal the
			// prefix. For example, a prefix of 4 over "ab\0\0" passes the first test but gives 2 +
			// 1 = 3, so it fails with a conflict.
			if (szNickName[(int)src_size2 - 1] != '\0')
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szNickName3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName) + 1;
			if (src_size2 != szNickName3)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
}

			uint src_size1 = 0;
			// Reads szGender's prefix and applies the same remaining-size, array-size, terminator
			// and length checks as for the nickname.
			iRet = srcBuf.readUInt32(ref src_size1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
			if (src_size1 > srcBuf.getLeftSize())
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

{
			if ((int)src_size1 > szGender.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > src_size1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szGender, (int)src_size1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){ return iRet; }
			if (szGender[(int)src_size1 - 1] != '\0')
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szGender1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGender) + 1;
			if (src_size1 != szGender1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
}

			uint src_size3 = 0;
			// Reads szPicture40's prefix and applies the same checks.
			iRet = srcBuf.readUInt32(ref src_size3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
			if (src_size3 > srcBuf.getLeftSize())
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

{
			if ((int)src_size3 > szPicture40.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > src_size3)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPicture40, (int)src_size3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){ return iRet; }
			if (szPicture40[(int)src_size3 - 1] != '\0')
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szPicture401 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPicture40) + 1;
			if (src_size3 != szPicture401)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
}

			uint src_size4 = 0;
			// Reads szPicture100's prefix and applies the same checks, the last of the four
			// strings.
			iRet = srcBuf.readUInt32(ref src_size4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
			if (src_size4 > srcBuf.getLeftSize())
			{
				return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

{
			if ((int)src_size4 > szPicture100.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > src_size4)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPicture100, (int)src_size4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){ return iRet; }
			if (szPicture100[(int)src_size4 - 1] != '\0')
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szPicture1001 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPicture100) + 1;
			if (src_size4 != szPicture1001)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
}

			// The integers are read in the same order pack wrote them. Any read error is returned
			// immediately, so the remaining fields keep their earlier values.
			iRet = srcBuf.readInt32(ref iYellow_vip);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }

			iRet = srcBuf.readInt32(ref iYellow_vip_level);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }

			iRet = srcBuf.readInt32(ref iYellow_year_vip);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Wraps the caller's array like unpack does and also reports usedSize whether or not
			// loading succeeded.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the source buffer before any field is read, and before
			// the version check.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

		{
			// Each string is read by passing 256 to readCString with no length prefix or
			// terminator checks. Output from pack, which carries 4-byte prefixes, does not match
			// this layout.
			int szNickName_unit = 256;
			{
				iRet = srcBuf.readCString(ref szNickName, szNickName_unit);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}
		}

		{
			int szGender_unit = 256;
			{
				iRet = srcBuf.readCString(ref szGender, szGender_unit);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}
		}

		{
			int szPicture40_unit = 256;
			{
				iRet = srcBuf.readCString(ref szPicture40, szPicture40_unit);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}
		}

		{
			int szPicture100_unit = 256;
			{
				iRet = srcBuf.readCString(ref szPicture100, szPicture100_unit);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}
		}
		{
				// After the four strings, the three integers are read in the same order as in pack
				// and unpack.
				iRet = srcBuf.readInt32(ref iYellow_vip);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			{
				iRet = srcBuf.readInt32(ref iYellow_vip_level);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}

			{
				iRet = srcBuf.readInt32(ref iYellow_year_vip);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet;}
			}
			return iRet;
		}

		/// <summary>
		/// buffer receives the text built so far even when a print step fails, so a partial dump
		/// may come back alongside an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			{
						// Each string is printed under its bracketed label with the given indent
						// and separator. The first failing print stops the dump.
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,indent, separator, "[szNickName]", szNickName);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
					{
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,indent, separator, "[szGender]", szGender);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
					{
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,indent, separator, "[szPicture40]", szPicture40);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
					{
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,indent, separator, "[szPicture100]", szPicture100);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
					{
						// Integers go through printVariable with the "{0:d}" format, so they
						// appear as plain decimal numbers.
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iYellow_vip]", "{0:d}", iYellow_vip);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
					{
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iYellow_vip_level]", "{0:d}", iYellow_vip_level);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
					{
						iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iYellow_year_vip]", "{0:d}", iYellow_year_vip);
						if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) { return iRet; }
					}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array or a size beyond the array is refused before wrapping. Otherwise the
			// call is forwarded to the buffer overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so this
			// type never reports a size from a buffer.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
