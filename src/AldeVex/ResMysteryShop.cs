/*
 * Holds one mystery shop record and converts it between public fields, binary buffers and readable
 * text. The record is a signed 32-bit id, five 128-byte null-terminated strings and nine unsigned
 * 32-bit values. pack writes the strings with a 4-byte length prefix, and unpack reads that same
 * layout back, checking each prefix against the string's terminator. load reads a different layout
 * with fixed 128-byte string blocks and no prefixes. The byte-array overloads wrap the caller's
 * array in a tdr buffer and delegate, and every method returns an error code at the first failed
 * step rather than throwing.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
/// <summary>
/// Serializable record implementing the tdr interface; each field is written, read and printed in
/// declaration order, and pack, unpack, load and visualize must all keep that same order.
/// </summary>
public class ResMysteryShop: tsf4g_csharp_interface 
{
	/// <summary>
	/// Gives every string field a 128-byte array. unpack limits incoming strings by the array's
	/// actual length, while pack uses a literal 128, so a field given another array size gets
	/// different limits on each side.
	/// </summary>
	public ResMysteryShop()
	{
		szTopBanner = new byte[128];
		szUpdateTime1 = new byte[128];
		szUpdateTime2 = new byte[128];
		szUpdateTime3 = new byte[128];
		szUpdateTime4 = new byte[128];
	}

	/// <summary>
	/// Both versions are 1, so any cutVer of 0 or above 1 is clamped to 1 and the cutVer-too-small
	/// branches cannot be reached.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Does no work and reports success; fields keep the values the constructor set.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}


	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
	/// updated only when packing succeeds, so on failure the caller's values are unchanged.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( null==buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);

		if( ret == TdrError.ErrorType.TDR_NO_ERROR )
		{
			// Takes the array back from the write buffer, since the caller should use the returned
			// reference rather than assume the original array was filled.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means the current version, and any version newer than this code knows is
		// lowered to it.
		if( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The id is written first with no prefix; unpack and load both expect it as the first 4
		// bytes.
		ret = destBuf.writeInt32(iID);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		// Remembers where the 4-byte length slot starts and reserves it before the string, because
		// the length is known only after the string is written. For "abc" followed by zeros,
		// cstrlen gives 3, three bytes plus a terminator are written, and 4 is back-filled into
		// the slot, so the field takes 8 bytes.
		var unpackCountSzTopBannerPos = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var usedSizeSzTopBannerStartPos = destBuf.getUsedSize();

		int variableVarRefSzTopBanner = TdrTypeUtil.cstrlen(szTopBanner);
		// 127 is the longest string accepted, so with its terminator the prefix is at most 128,
		// the size unpack accepts for its 128-byte array.
		if( variableVarRefSzTopBanner >= 128 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString(szTopBanner, variableVarRefSzTopBanner);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// The terminator is written separately and included in the length, because unpack requires
		// the last counted byte to be zero.
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}


		// Bytes written since the slot: the string plus its terminator, with the slot itself
		// excluded.
		int usedSizeSzTopBanner = destBuf.getUsedSize() - usedSizeSzTopBannerStartPos;
		// Overwrites the reserved slot at its recorded position and does not advance past the
		// bytes already written.
		ret = destBuf.writeUInt32((uint)usedSizeSzTopBanner, unpackCountSzTopBannerPos);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}





		// szUpdateTime1 through szUpdateTime4 repeat the banner's reserve, length check, write,
		// terminator and back-fill steps, each with its own 128 limit.
		var unpackCountSzUpdateTime1Pos = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var usedSizeSzUpdateTime1StartPos = destBuf.getUsedSize();

		int variableVarRefSzUpdateTime1 = TdrTypeUtil.cstrlen(szUpdateTime1);
		if( variableVarRefSzUpdateTime1 >= 128 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString(szUpdateTime1, variableVarRefSzUpdateTime1);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}


		int usedSizeSzUpdateTime1 = destBuf.getUsedSize() - usedSizeSzUpdateTime1StartPos;
		ret = destBuf.writeUInt32((uint)usedSizeSzUpdateTime1, unpackCountSzUpdateTime1Pos);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}





		var unpackCountSzUpdateTime2Pos = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var usedSizeSzUpdateTime2StartPos = destBuf.getUsedSize();

		int variableVarRefSzUpdateTime2 = TdrTypeUtil.cstrlen(szUpdateTime2);
		if( variableVarRefSzUpdateTime2 >= 128 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString(szUpdateTime2, variableVarRefSzUpdateTime2);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}


		int usedSizeSzUpdateTime2 = destBuf.getUsedSize() - usedSizeSzUpdateTime2StartPos;
		ret = destBuf.writeUInt32((uint)usedSizeSzUpdateTime2, unpackCountSzUpdateTime2Pos);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}





		var unpackCountSzUpdateTime3Pos = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var usedSizeSzUpdateTime3StartPos = destBuf.getUsedSize();

		int variableVarRefSzUpdateTime3 = TdrTypeUtil.cstrlen(szUpdateTime3);
		if( variableVarRefSzUpdateTime3 >= 128 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString(szUpdateTime3, variableVarRefSzUpdateTime3);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}


		int usedSizeSzUpdateTime3 = destBuf.getUsedSize() - usedSizeSzUpdateTime3StartPos;
		ret = destBuf.writeUInt32((uint)usedSizeSzUpdateTime3, unpackCountSzUpdateTime3Pos);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}





		var unpackCountSzUpdateTime4Pos = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var usedSizeSzUpdateTime4StartPos = destBuf.getUsedSize();

		int variableVarRefSzUpdateTime4 = TdrTypeUtil.cstrlen(szUpdateTime4);
		if( variableVarRefSzUpdateTime4 >= 128 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString(szUpdateTime4, variableVarRefSzUpdateTime4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}


		int usedSizeSzUpdateTime4 = destBuf.getUsedSize() - usedSizeSzUpdateTime4StartPos;
		ret = destBuf.writeUInt32((uint)usedSizeSzUpdateTime4, unpackCountSzUpdateTime4Pos);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		// Nine fixed-width unsigned values follow with no prefixes, in the order that unpack and
		// load read them.
		ret = destBuf.writeUInt32(dwRefreshPrice);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwPriceAdd);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwTimeShopCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwCntShopType);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwCntShopId);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwCntShopCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwCntShopPrice);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwCntShopPriceType);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt32(dwCntShopTotalCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading got
	/// before the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( null==buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Reads straight into the fields, so a failure partway through leaves the fields before it
	/// updated and the rest unchanged.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iID);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}




		// The prefix counts string bytes including the terminator, as written by pack.
		UInt32 unpackCountSzTopBanner = 0;
		ret = srcBuf.readUInt32(ref unpackCountSzTopBanner);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The prefix must fit in what remains of the input, so a wrong length fails here instead
		// of reading past the data.
		if( unpackCountSzTopBanner > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The prefix may not exceed the receiving array, so the most it can be is 128 bytes
		// including the terminator.
		if( unpackCountSzTopBanner > szTopBanner.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}


		// A zero prefix is rejected, since even an empty string needs its terminator byte.
		if(unpackCountSzTopBanner< 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szTopBanner, (int)unpackCountSzTopBanner);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The last counted byte must be the terminator; for a prefix of 4 the byte at index 3 must
		// be zero.
		if( ((byte)0) != szTopBanner[unpackCountSzTopBanner-1] )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// An earlier zero inside the counted bytes is also a conflict. With prefix 4 and bytes
		// "ab", zero, zero, cstrlen is 2, which gives 3, not 4.
		int usedSizeSzTopBanner = TdrTypeUtil.cstrlen(szTopBanner) + 1;
		if(unpackCountSzTopBanner != usedSizeSzTopBanner)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}




		// The four update time strings go through the same checks as the banner, each against its
		// own array length.
		UInt32 unpackCountSzUpdateTime1 = 0;
		ret = srcBuf.readUInt32(ref unpackCountSzUpdateTime1);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( unpackCountSzUpdateTime1 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( unpackCountSzUpdateTime1 > szUpdateTime1.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}


		if(unpackCountSzUpdateTime1< 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szUpdateTime1, (int)unpackCountSzUpdateTime1);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( ((byte)0) != szUpdateTime1[unpackCountSzUpdateTime1-1] )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int usedSizeSzUpdateTime1 = TdrTypeUtil.cstrlen(szUpdateTime1) + 1;
		if(unpackCountSzUpdateTime1 != usedSizeSzUpdateTime1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}




		UInt32 unpackCountSzUpdateTime2 = 0;
		ret = srcBuf.readUInt32(ref unpackCountSzUpdateTime2);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( unpackCountSzUpdateTime2 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( unpackCountSzUpdateTime2 > szUpdateTime2.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}


		if(unpackCountSzUpdateTime2< 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szUpdateTime2, (int)unpackCountSzUpdateTime2);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( ((byte)0) != szUpdateTime2[unpackCountSzUpdateTime2-1] )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int usedSizeSzUpdateTime2 = TdrTypeUtil.cstrlen(szUpdateTime2) + 1;
		if(unpackCountSzUpdateTime2 != usedSizeSzUpdateTime2)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}




		UInt32 unpackCountSzUpdateTime3 = 0;
		ret = srcBuf.readUInt32(ref unpackCountSzUpdateTime3);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( unpackCountSzUpdateTime3 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( unpackCountSzUpdateTime3 > szUpdateTime3.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}


		if(unpackCountSzUpdateTime3< 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szUpdateTime3, (int)unpackCountSzUpdateTime3);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( ((byte)0) != szUpdateTime3[unpackCountSzUpdateTime3-1] )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int usedSizeSzUpdateTime3 = TdrTypeUtil.cstrlen(szUpdateTime3) + 1;
		if(unpackCountSzUpdateTime3 != usedSizeSzUpdateTime3)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}




		UInt32 unpackCountSzUpdateTime4 = 0;
		ret = srcBuf.readUInt32(ref unpackCountSzUpdateTime4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( unpackCountSzUpdateTime4 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( unpackCountSzUpdateTime4 > szUpdateTime4.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}


		if(unpackCountSzUpdateTime4< 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szUpdateTime4, (int)unpackCountSzUpdateTime4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( ((byte)0) != szUpdateTime4[unpackCountSzUpdateTime4-1] )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int usedSizeSzUpdateTime4 = TdrTypeUtil.cstrlen(szUpdateTime4) + 1;
		if(unpackCountSzUpdateTime4 != usedSizeSzUpdateTime4)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}



		// The nine unsigned values end the record; reading them needs 36 more bytes, and a short
		// buffer fails at the first value it cannot read.
		ret = srcBuf.readUInt32(ref dwRefreshPrice);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwPriceAdd);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwTimeShopCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopType);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopId);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopPrice);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopPriceType);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopTotalCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Same validation and wrapping as unpack; usedSize is reported whether or not load succeeds.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( null==buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}
	
	/// <summary>
	/// Reads a fixed layout: the id, then five string blocks of 128 bytes each with no length
	/// prefix, then the nine values. This is not the layout pack writes, so data from pack must go
	/// through unpack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before the version check. Because srcBuf is passed by ref, the change applies to
		// the caller's buffer even when load returns early.
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iID);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// Each string is read as a full 128-byte block, with none of the terminator or
		// length-conflict checks that unpack makes.
		var variableVarRefSzTopBanner = (int)128;
		ret = srcBuf.readCString(ref szTopBanner, variableVarRefSzTopBanner);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var variableVarRefSzUpdateTime1 = (int)128;
		ret = srcBuf.readCString(ref szUpdateTime1, variableVarRefSzUpdateTime1);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var variableVarRefSzUpdateTime2 = (int)128;
		ret = srcBuf.readCString(ref szUpdateTime2, variableVarRefSzUpdateTime2);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var variableVarRefSzUpdateTime3 = (int)128;
		ret = srcBuf.readCString(ref szUpdateTime3, variableVarRefSzUpdateTime3);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		var variableVarRefSzUpdateTime4 = (int)128;
		ret = srcBuf.readCString(ref szUpdateTime4, variableVarRefSzUpdateTime4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The nine unsigned values follow the five string blocks in the same order pack uses.
		ret = srcBuf.readUInt32(ref dwRefreshPrice);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwPriceAdd);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwTimeShopCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopType);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopId);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopPrice);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopPriceType);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref dwCntShopTotalCnt);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		return ret;
	}
	
	/// <summary>
	/// buffer is replaced even on failure and then holds whatever text was produced before the
	/// failing field.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		// The text is built in a fresh visual buffer and only copied out after every field has
		// been attempted, or after the first failure.
		buffer = destBuf.getVisualBuf();

		return ret;
	}

	/// <summary>
	/// Prints one labelled entry per field in declaration order, using indent and separator for
	/// each. Numbers use the "d" format, so 1500 prints as 1500, and the byte-array strings are
	/// passed to printString.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]","{0:d}",new object[] {iID});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// Strings go through printString rather than printVariable, which is how the byte arrays
		// are turned into text.
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTopBanner]",szTopBanner);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUpdateTime1]",szUpdateTime1);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUpdateTime2]",szUpdateTime2);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUpdateTime3]",szUpdateTime3);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUpdateTime4]",szUpdateTime4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRefreshPrice]","{0:d}",new object[] {dwRefreshPrice});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPriceAdd]","{0:d}",new object[] {dwPriceAdd});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimeShopCnt]","{0:d}",new object[] {dwTimeShopCnt});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCntShopType]","{0:d}",new object[] {dwCntShopType});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCntShopId]","{0:d}",new object[] {dwCntShopId});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCntShopCnt]","{0:d}",new object[] {dwCntShopCnt});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCntShopPrice]","{0:d}",new object[] {dwCntShopPrice});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCntShopPriceType]","{0:d}",new object[] {dwCntShopPriceType});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCntShopTotalCnt]","{0:d}",new object[] {dwCntShopTotalCnt});
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Checks the array bounds and delegates, so for a valid buffer it returns the same code as the
	/// buffer overload and sizeInfo is left as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	/// <summary>
	/// This record defines no size information; the method returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	/// without reading srcBuf or setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}




	/// <summary>
	/// Signed, unlike the other numeric fields, and written and read with the Int32 calls.
	/// </summary>
	public int iID; /* 全服商店id */
	/// <summary>
	/// Null-terminated text in a 128-byte array; pack accepts at most 127 bytes before the first
	/// zero.
	/// </summary>
	public byte[] szTopBanner;
	/// <summary>
	/// Same 128-byte layout and limits as szTopBanner, and the same for the three update time
	/// fields after it.
	/// </summary>
	public byte[] szUpdateTime1;
	public byte[] szUpdateTime2;
	public byte[] szUpdateTime3;
	public byte[] szUpdateTime4;
	public UInt32 dwRefreshPrice; /* 手动刷新价格 */
	/// <summary>
	/// By the unit in its comment, 1500 means a 15 percent increase and 10000 means 100 percent.
	/// </summary>
	public UInt32 dwPriceAdd; /* 刷新后的价格提升系数，单位万分之一 */
	public UInt32 dwTimeShopCnt; /* 时间商店商品数量 */
	public UInt32 dwCntShopType; /* 固定商店类型 */
	public UInt32 dwCntShopId; /* 固定商店ID */
	public UInt32 dwCntShopCnt; /* 购买数量 */
	public UInt32 dwCntShopPrice; /* 售价 */
	/// <summary>
	/// The eighth unsigned value, packed and read between dwCntShopPrice and dwCntShopTotalCnt.
	/// </summary>
	public UInt32 dwCntShopPriceType;
	public UInt32 dwCntShopTotalCnt; /* 可购买总量 */
};

}
