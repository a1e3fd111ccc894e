/*
 * Reads and writes a record made of an int, seven zero-terminated byte strings and a long, using
 * TDR read and write buffers. pack writes the fields in declaration order, each string behind a
 * 4-byte length that is reserved first and filled in once the string and its terminating zero are
 * written. unpack reads that layout back and checks each length against the bytes it receives.
 * load reads the same fields without length prefixes after calling disableEndian on the read
 * buffer, and visualize renders every field as text. Each byte[] overload wraps the caller's array
 * in a Tdr buffer and delegates to the buffer overload, and every method returns at the first
 * result other than TDR_NO_ERROR.
 */
namespace PKGMETA {
    using tsf4g_tdr_csharp;

/// <summary>
/// Plain data holder whose public fields are filled by unpack or load and read by pack and
/// visualize, so callers set the fields directly before packing.
/// </summary>
public class DT_QQ_LOGIN_VERIFY : tsf4g_csharp_interface
{
	public int iAppid;
	/// <summary>
	/// String fields are handled as zero-terminated: pack sends the bytes up to the length
	/// TdrTypeUtil.cstrlen reports plus one zero byte, so a 256-byte field can carry at most 255
	/// content bytes.
	/// </summary>
	public byte[] szAppkey;
	public byte[] szOpenid;
	public byte[] szOpenkey;
	public byte[] szPf;
	public byte[] szPfkey;
	public byte[] szPaytoken;
	/// <summary>
	/// Only 18 bytes, so pack accepts at most 17 content bytes before the terminator.
	/// </summary>
	public byte[] szUserip;
	/// <summary>
	/// Written and read as a raw 64-bit value after all the strings, with no length prefix.
	/// </summary>
	public long llExpire;

	/// <summary>
	/// unpack checks incoming lengths against these array sizes through GetLength(0), while pack
	/// and load use the literal limits 256 and 18, so resizing a field here also means changing
	/// those constants.
	/// </summary>
	public DT_QQ_LOGIN_VERIFY ()
	{
		szAppkey = new byte[256];
		szOpenid = new byte[256];
		szOpenkey = new byte[256];
		szPf = new byte[256];
		szPfkey = new byte[256];
		szPaytoken = new byte[256];
		szUserip = new byte[18];
	}

	/// <summary>
	/// Both are 1, so any cutVer passed to pack, unpack or load ends up as 1 after normalisation.
	/// </summary>
	public static readonly uint BASEVERSION = 1; 
	public static readonly uint CURRVERSION = 1; 

	/// <summary>
	/// Does no work and returns TDR_NO_ERROR; the fields keep the values the constructor gave them.
	/// </summary>
	public TdrError.ErrorType construct() 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array; only size, not the full
		// array length, is handed to the write buffer.
		if(buffer == null || (uint)buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Buffer and usedSize are replaced only on success; after a failure the caller's array
			// reference and usedSize are left as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION is treated as the current version, so 0 or 7 both
		// become 1.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		// Write order fixes the wire layout: iAppid, then the seven strings in field order, then
		// llExpire; unpack must read in exactly this order.
		iRet = destBuf.writeInt32(iAppid);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		// The string's byte count is not known until it has been written, so the position is saved
		// and 4 bytes are reserved now to be filled in afterwards.
		int iTempBufPos_szAppkey_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szAppkey_0 = destBuf.getUsedSize();
		int iStrlen_szAppkey_0 = TdrTypeUtil.cstrlen(szAppkey) ;
		// A length of 256 or more is refused because the field, with its terminator, must fit in a
		// 256-byte array when unpack reads it back.
		if (iStrlen_szAppkey_0 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szAppkey, iStrlen_szAppkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		// The terminating zero is written explicitly and counted in the prefix, so the prefix is
		// always the content length plus one.
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		// Example: if cstrlen reports 3 for "abc", three bytes and a zero are written, the length
		// is 4, and 4 is stored in the slot reserved at iTempBufPos_szAppkey_0.
		int iLength_szAppkey_0 = destBuf.getUsedSize() - iNetBufPos_szAppkey_0; 
		// Writes at the saved offset rather than the current end, so the used size keeps pointing
		// past the string.
		iRet = destBuf.writeUInt32((uint)iLength_szAppkey_0,iTempBufPos_szAppkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int iTempBufPos_szOpenid_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szOpenid_0 = destBuf.getUsedSize();
		int iStrlen_szOpenid_0 = TdrTypeUtil.cstrlen(szOpenid) ;
		if (iStrlen_szOpenid_0 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szOpenid, iStrlen_szOpenid_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		int iLength_szOpenid_0 = destBuf.getUsedSize() - iNetBufPos_szOpenid_0; 
		iRet = destBuf.writeUInt32((uint)iLength_szOpenid_0,iTempBufPos_szOpenid_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int iTempBufPos_szOpenkey_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szOpenkey_0 = destBuf.getUsedSize();
		int iStrlen_szOpenkey_0 = TdrTypeUtil.cstrlen(szOpenkey) ;
		if (iStrlen_szOpenkey_0 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szOpenkey, iStrlen_szOpenkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		int iLength_szOpenkey_0 = destBuf.getUsedSize() - iNetBufPos_szOpenkey_0; 
		iRet = destBuf.writeUInt32((uint)iLength_szOpenkey_0,iTempBufPos_szOpenkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int iTempBufPos_szPf_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szPf_0 = destBuf.getUsedSize();
		int iStrlen_szPf_0 = TdrTypeUtil.cstrlen(szPf) ;
		if (iStrlen_szPf_0 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szPf, iStrlen_szPf_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		int iLength_szPf_0 = destBuf.getUsedSize() - iNetBufPos_szPf_0; 
		iRet = destBuf.writeUInt32((uint)iLength_szPf_0,iTempBufPos_szPf_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int iTempBufPos_szPfkey_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szPfkey_0 = destBuf.getUsedSize();
		int iStrlen_szPfkey_0 = TdrTypeUtil.cstrlen(szPfkey) ;
		if (iStrlen_szPfkey_0 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szPfkey, iStrlen_szPfkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		int iLength_szPfkey_0 = destBuf.getUsedSize() - iNetBufPos_szPfkey_0; 
		iRet = destBuf.writeUInt32((uint)iLength_szPfkey_0,iTempBufPos_szPfkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int iTempBufPos_szPaytoken_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szPaytoken_0 = destBuf.getUsedSize();
		int iStrlen_szPaytoken_0 = TdrTypeUtil.cstrlen(szPaytoken) ;
		if (iStrlen_szPaytoken_0 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szPaytoken, iStrlen_szPaytoken_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		int iLength_szPaytoken_0 = destBuf.getUsedSize() - iNetBufPos_szPaytoken_0; 
		iRet = destBuf.writeUInt32((uint)iLength_szPaytoken_0,iTempBufPos_szPaytoken_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		int iTempBufPos_szUserip_0 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iNetBufPos_szUserip_0 = destBuf.getUsedSize();
		int iStrlen_szUserip_0 = TdrTypeUtil.cstrlen(szUserip) ;
		// Same check as for the other strings, but against this field's 18-byte capacity.
		if (iStrlen_szUserip_0 >= 18)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szUserip, iStrlen_szUserip_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0x00);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		
		int iLength_szUserip_0 = destBuf.getUsedSize() - iNetBufPos_szUserip_0; 
		iRet = destBuf.writeUInt32((uint)iLength_szUserip_0,iTempBufPos_szUserip_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// llExpire closes the record.
		iRet = destBuf.writeInt64(llExpire);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
		// usedSize is set even when unpacking fails, so it then counts only the bytes consumed
		// before the error.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Fields are overwritten as they are read, so a failure partway through leaves the earlier
	/// fields holding new values and the later ones their old values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iAppid);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		uint iLength_szAppkey_0 = 0;
		// Each string is preceded by a 4-byte length that includes its terminating zero, as
		// written by pack.
		iRet = srcBuf.readUInt32(ref iLength_szAppkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The length must fit in the unread input, must not exceed the field's array, and must be
		// at least 1 so there is room for the terminator; the last check also keeps the index
		// below from going negative.
		if (iLength_szAppkey_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szAppkey_0 > szAppkey.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szAppkey_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szAppkey, (int)iLength_szAppkey_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The byte at length minus one must be the terminator, otherwise the prefix and the data
		// disagree.
		if (szAppkey[iLength_szAppkey_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Example: a prefix of 4 over "ab\0\0" gives cstrlen 2 plus 1 = 3, not 4, so an extra zero
		// before the end is rejected as a conflict.
		int iStrlen_szAppkey_0 = TdrTypeUtil.cstrlen(szAppkey) + 1;
		if (iLength_szAppkey_0 != (uint)iStrlen_szAppkey_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		uint iLength_szOpenid_0 = 0;
		iRet = srcBuf.readUInt32(ref iLength_szOpenid_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iLength_szOpenid_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szOpenid_0 > szOpenid.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szOpenid_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szOpenid, (int)iLength_szOpenid_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szOpenid[iLength_szOpenid_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrlen_szOpenid_0 = TdrTypeUtil.cstrlen(szOpenid) + 1;
		if (iLength_szOpenid_0 != (uint)iStrlen_szOpenid_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		uint iLength_szOpenkey_0 = 0;
		iRet = srcBuf.readUInt32(ref iLength_szOpenkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iLength_szOpenkey_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szOpenkey_0 > szOpenkey.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szOpenkey_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szOpenkey, (int)iLength_szOpenkey_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szOpenkey[iLength_szOpenkey_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrlen_szOpenkey_0 = TdrTypeUtil.cstrlen(szOpenkey) + 1;
		if (iLength_szOpenkey_0 != (uint)iStrlen_szOpenkey_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		uint iLength_szPf_0 = 0;
		iRet = srcBuf.readUInt32(ref iLength_szPf_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iLength_szPf_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szPf_0 > szPf.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szPf_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPf, (int)iLength_szPf_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szPf[iLength_szPf_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrlen_szPf_0 = TdrTypeUtil.cstrlen(szPf) + 1;
		if (iLength_szPf_0 != (uint)iStrlen_szPf_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		uint iLength_szPfkey_0 = 0;
		iRet = srcBuf.readUInt32(ref iLength_szPfkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iLength_szPfkey_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szPfkey_0 > szPfkey.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szPfkey_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPfkey, (int)iLength_szPfkey_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szPfkey[iLength_szPfkey_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrlen_szPfkey_0 = TdrTypeUtil.cstrlen(szPfkey) + 1;
		if (iLength_szPfkey_0 != (uint)iStrlen_szPfkey_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		uint iLength_szPaytoken_0 = 0;
		iRet = srcBuf.readUInt32(ref iLength_szPaytoken_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iLength_szPaytoken_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szPaytoken_0 > szPaytoken.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szPaytoken_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPaytoken, (int)iLength_szPaytoken_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szPaytoken[iLength_szPaytoken_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrlen_szPaytoken_0 = TdrTypeUtil.cstrlen(szPaytoken) + 1;
		if (iLength_szPaytoken_0 != (uint)iStrlen_szPaytoken_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		uint iLength_szUserip_0 = 0;
		iRet = srcBuf.readUInt32(ref iLength_szUserip_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iLength_szUserip_0 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 
		if (iLength_szUserip_0 > szUserip.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (iLength_szUserip_0 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szUserip, (int)iLength_szUserip_0 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (szUserip[iLength_szUserip_0-1] != 0x00)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrlen_szUserip_0 = TdrTypeUtil.cstrlen(szUserip) + 1;
		if (iLength_szUserip_0 != (uint)iStrlen_szUserip_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Read last, mirroring pack.
		iRet = srcBuf.readInt64(ref llExpire);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
		// As with unpack, usedSize reports the bytes consumed even when load fails.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
    {
		// Called on the caller's buffer passed by ref and not undone here, so the change stays on
		// srcBuf after load returns.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iAppid);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		// No length prefix is read here; readCString gets the field's fixed capacity instead, and
		// how many bytes it consumes is up to TdrReadBuf.
		int iMaxNum_szAppkey_0 = 256;
		iRet = srcBuf.readCString(ref szAppkey,iMaxNum_szAppkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iMaxNum_szOpenid_0 = 256;
		iRet = srcBuf.readCString(ref szOpenid,iMaxNum_szOpenid_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iMaxNum_szOpenkey_0 = 256;
		iRet = srcBuf.readCString(ref szOpenkey,iMaxNum_szOpenkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iMaxNum_szPf_0 = 256;
		iRet = srcBuf.readCString(ref szPf,iMaxNum_szPf_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iMaxNum_szPfkey_0 = 256;
		iRet = srcBuf.readCString(ref szPfkey,iMaxNum_szPfkey_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		int iMaxNum_szPaytoken_0 = 256;
		iRet = srcBuf.readCString(ref szPaytoken,iMaxNum_szPaytoken_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

		// The smaller capacity matches szUserip's 18-byte array.
		int iMaxNum_szUserip_0 = 18;
		iRet = srcBuf.readCString(ref szUserip,iMaxNum_szUserip_0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref llExpire);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return iRet;
		}

        return iRet;
    }

	/// <summary>
	/// buffer receives the text built so far even when a field fails to print, so a failed call can
	/// still return partial output.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Integers are formatted with "{0:d}" and strings go through printString, each labelled
		// with its bracketed field name.
		iRet = TdrBufUtil.printVariable(ref destBuf,
			indent, 
			separator, 
			"[iAppid]", 
			"{0:d}", 
			iAppid); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szAppkey]", 
			szAppkey); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szOpenid]", 
			szOpenid); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szOpenkey]", 
			szOpenkey); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szPf]", 
			szPf); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szPfkey]", 
			szPfkey); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szPaytoken]", 
			szPaytoken); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printString(ref destBuf,
			indent, 
			separator, 
			"[szUserip]", 
			szUserip); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		iRet = TdrBufUtil.printVariable(ref destBuf,
			indent, 
			separator, 
			"[llExpire]", 
			"{0:d}", 
			llExpire); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{ 
			return iRet; 
		} 

		return iRet;
	}

	/// <summary>
	/// Rejects an empty array or a size larger than the array, then wraps it and delegates.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
	{
		if((uint)buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;

	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so callers
		// cannot get a size prefix from this record.
		return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
