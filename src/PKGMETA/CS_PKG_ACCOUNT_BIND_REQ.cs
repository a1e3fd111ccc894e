/*
 * Serializes a request that carries four zero-terminated byte strings: an account name, a
 * password, an IMEI and a mail address. `pack` writes each string as a 4-byte length slot, then
 * the string bytes, then a closing zero byte, and fills in the slot once the length is known.
 * `unpack` reads that same layout back and checks every length against the remaining input, the
 * field's array capacity and where the terminator actually sits. `load` instead reads each field
 * at its full fixed width, with no length prefix. The byte-array overloads check the caller's
 * buffer, wrap it and delegate to the buffer-object overloads, which must keep the same field
 * order.
 */
namespace PKGMETA
{
    using tsf4g_tdr_csharp;


    public class CS_PKG_ACCOUNT_BIND_REQ : tsf4g_csharp_interface
    {
        /// <summary>
        /// Each string field is a fixed-capacity array: 256, 32, 64 and 255 bytes. It holds string
        /// bytes up to a zero terminator, and the capacity counts that terminator.
        /// </summary>
        public byte[] szAccName;
        public byte[] szPass;
        public byte[] szImei;
        /// <summary>
        /// Its capacity is 255, not 256, so `pack` accepts at most 254 bytes here, one fewer than
        /// for `szAccName`.
        /// </summary>
        public byte[] szMailAddr;

        /// <summary>
        /// `BASEVERSION` and `CURRVERSION` are both 1. They bound the `cutVer` that every `pack`,
        /// `unpack` and `load` overload clamps into.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;


        /// <summary>
        /// The arrays are sized here to their capacities. `unpack` compares incoming lengths
        /// against `GetLength(0)` of these arrays, and `load` reads exactly these widths, so
        /// resizing one changes what both accept.
        /// </summary>
        public CS_PKG_ACCOUNT_BIND_REQ()
        {
            szAccName = new byte[256];
            szPass = new byte[32];
            szImei = new byte[64];
            szMailAddr = new byte[255];
        }

        /// <summary>
        /// Does no work and always reports success. The fields keep whatever the constructor or an
        /// earlier unpack left in them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            return _ret;
        }

        /// <summary>
        /// Caller-facing pack. The caller supplies a raw array and a usable size, and receives the
        /// byte count written through `usedSize`.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer
        )
        {
            // Rejects a null or empty array, and a `size` larger than the array, before any buffer
            // object is built.
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            // `buffer` and `usedSize` are only updated on success. After a failed pack the
            // caller's `usedSize` is left unchanged.
            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if ( TdrError.ErrorType.TDR_NO_ERROR == _ret )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        /// <summary>
        /// Writes the four strings in declaration order. `unpack` reads them in the same order, so
        /// the two methods must change together. It stops at the first error, which can leave a
        /// partly written buffer.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;            
	        
            // Version clamp: a `cutVer` of 0 or above `CURRVERSION` becomes `CURRVERSION`. With
            // both constants at 1, a `cutVer` of 0 or 5 becomes 1, and 1 stays 1.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    // The 4-byte length slot is reserved before the string is written. The real byte count
		    // is only known afterwards, and it is then written back at `szAccName_sizePos`.
		    int szAccName_sizePos = destBuf.getUsedSize(); 
			_ret = destBuf.reserve((int)4);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			int szAccName_beginPos = destBuf.getUsedSize();
            int szAccName_len = TdrTypeUtil.cstrlen(szAccName);
            // The `>=` comparison leaves room for the terminator. At most 255 string bytes plus
            // the zero fit the 256-byte capacity.
            if ( szAccName_len >= 256)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _ret = destBuf.writeCString(szAccName, szAccName_len);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }

            // The terminator is written explicitly, so it is counted in the stored length, and
            // `unpack` requires it as the final byte.
            _ret = destBuf.writeUInt8((byte)0);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
		    // The stored length covers the string and its terminator. For example, `"abc"` gives
		    // `cstrlen` 3; 3 bytes are written plus 1 zero, so 4 goes into the slot.
		    uint szAccName_dataLen = (uint)(destBuf.getUsedSize() - szAccName_beginPos); 
			_ret = destBuf.writeUInt32(szAccName_dataLen, szAccName_sizePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

		    // Same prefix-string-terminator layout as the account name. The password can have at
		    // most 31 bytes before the zero.
		    int szPass_sizePos = destBuf.getUsedSize(); 
			_ret = destBuf.reserve((int)4);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			int szPass_beginPos = destBuf.getUsedSize();
            int szPass_len = TdrTypeUtil.cstrlen(szPass);
            if ( szPass_len >= 32)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _ret = destBuf.writeCString(szPass, szPass_len);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }

            _ret = destBuf.writeUInt8((byte)0);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
		    uint szPass_dataLen = (uint)(destBuf.getUsedSize() - szPass_beginPos); 
			_ret = destBuf.writeUInt32(szPass_dataLen, szPass_sizePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

		    // Same layout again. The IMEI is limited to 63 bytes before the terminator.
		    int szImei_sizePos = destBuf.getUsedSize(); 
			_ret = destBuf.reserve((int)4);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			int szImei_beginPos = destBuf.getUsedSize();
            int szImei_len = TdrTypeUtil.cstrlen(szImei);
            if ( szImei_len >= 64)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _ret = destBuf.writeCString(szImei, szImei_len);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }

            _ret = destBuf.writeUInt8((byte)0);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
		    uint szImei_dataLen = (uint)(destBuf.getUsedSize() - szImei_beginPos); 
			_ret = destBuf.writeUInt32(szImei_dataLen, szImei_sizePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

		    // Same layout for the mail address. The bound of 255 in the next check allows at most
		    // 254 bytes before the zero.
		    int szMailAddr_sizePos = destBuf.getUsedSize(); 
			_ret = destBuf.reserve((int)4);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			int szMailAddr_beginPos = destBuf.getUsedSize();
            int szMailAddr_len = TdrTypeUtil.cstrlen(szMailAddr);
            if ( szMailAddr_len >= 255)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            _ret = destBuf.writeCString(szMailAddr, szMailAddr_len);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }

            _ret = destBuf.writeUInt8((byte)0);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
		    uint szMailAddr_dataLen = (uint)(destBuf.getUsedSize() - szMailAddr_beginPos); 
			_ret = destBuf.writeUInt32(szMailAddr_dataLen, szMailAddr_sizePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
            return _ret;
        }

        /// <summary>
        /// Unlike `pack`, this sets `usedSize` even when unpacking fails, so it then reports how
        /// far reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer
        )
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }


        /// <summary>
        /// Reads each length prefix and then the string, in the same order `pack` wrote them. Any
        /// failing check returns at once, and fields already read keep their new contents.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            uint szAccName_len_cur = 0;
			_ret = srcBuf.readUInt32(ref szAccName_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            // Checks run in a fixed order. First the length must fit in the unread input, then
            // within the array capacity, then it must be at least 1, because even an empty string
            // carries its terminator.
            if ( szAccName_len_cur > srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szAccName_len_cur > szAccName.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szAccName_len_cur)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly the declared number of bytes into the existing array. That count was
            // already bounded by the array capacity just above.
            _ret = srcBuf.readCString(ref szAccName, (int)szAccName_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            // The final byte read must be zero. A length of 4 with bytes `"abcd"` fails here.
            if ( szAccName[szAccName_len_cur-1] != 0)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // An earlier zero byte is also rejected. With a length of 4 and bytes `"a\0b\0"`,
            // `cstrlen` gives 1, so 1 + 1 = 2 does not equal 4 and the result is a length
            // conflict.
            int szAccName_strlen = TdrTypeUtil.cstrlen(szAccName) +1;
            if ( szAccName_len_cur != szAccName_strlen)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks for the password, against its 32-byte capacity.
            uint szPass_len_cur = 0;
			_ret = srcBuf.readUInt32(ref szPass_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            if ( szPass_len_cur > srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szPass_len_cur > szPass.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szPass_len_cur)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _ret = srcBuf.readCString(ref szPass, (int)szPass_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            if ( szPass[szPass_len_cur-1] != 0)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szPass_strlen = TdrTypeUtil.cstrlen(szPass) +1;
            if ( szPass_len_cur != szPass_strlen)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks for the IMEI, against its 64-byte capacity.
            uint szImei_len_cur = 0;
			_ret = srcBuf.readUInt32(ref szImei_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            if ( szImei_len_cur > srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szImei_len_cur > szImei.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szImei_len_cur)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _ret = srcBuf.readCString(ref szImei, (int)szImei_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            if ( szImei[szImei_len_cur-1] != 0)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szImei_strlen = TdrTypeUtil.cstrlen(szImei) +1;
            if ( szImei_len_cur != szImei_strlen)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks for the mail address, against its 255-byte capacity.
            uint szMailAddr_len_cur = 0;
			_ret = srcBuf.readUInt32(ref szMailAddr_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            if ( szMailAddr_len_cur > srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szMailAddr_len_cur > szMailAddr.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szMailAddr_len_cur)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _ret = srcBuf.readCString(ref szMailAddr, (int)szMailAddr_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            if ( szMailAddr[szMailAddr_len_cur-1] != 0)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szMailAddr_strlen = TdrTypeUtil.cstrlen(szMailAddr) +1;
            if ( szMailAddr_len_cur != szMailAddr_strlen)
            {
                 return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return _ret;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer
        )
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        /// <summary>
        /// Reads a fixed-width layout with no length prefixes: 256 + 32 + 64 + 255 = 607 bytes in
        /// field order. Unlike `unpack`, it does not check the terminators.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer
        )
        {
            // Turns off the read buffer's endian handling before anything is read. The buffer
            // object is passed by `ref`, so this setting is made on the caller's buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            int szAccName_len_cur = (int)256;
            _ret = srcBuf.readCString(ref szAccName, szAccName_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            int szPass_len_cur = (int)32;
            _ret = srcBuf.readCString(ref szPass, szPass_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            int szImei_len_cur = (int)64;
            _ret = srcBuf.readCString(ref szImei, szImei_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
            int szMailAddr_len_cur = (int)255;
            _ret = srcBuf.readCString(ref szMailAddr, szMailAddr_len_cur);
            if ( TdrError.ErrorType.TDR_NO_ERROR != _ret)
            {
                return _ret;
            }
        
            return _ret;
        }
        /// <summary>
        /// Renders into a fresh visual buffer and hands back its text, including when a print step
        /// failed partway.
        /// </summary>
        public TdrError.ErrorType visualize (
            ref string buffer,
            int indent,
            char separator
        )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return _ret;
        }

        public TdrError.ErrorType visualize (
            ref TdrVisualBuf destBuf,
            int indent,
            char separator
        )
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints the fields in declaration order and stops at the first failing print. Each
			// array is passed whole to `printString`.
			_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccName]", szAccName);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPass]", szPass);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szImei]", szImei);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailAddr]", szMailAddr);
			if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
            return _ret;
        }

        /// <summary>
        /// Checks the array's length and the size, then delegates. The overload below never sets
        /// `sizeInfo`.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo
        )
        {
            if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);

            return _ret;
        }

        /// <summary>
        /// Always returns `TDR_ERR_HAVE_NOT_SET_SIZEINFO`, whatever the input, and leaves
        /// `sizeInfo` untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo
        ) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
