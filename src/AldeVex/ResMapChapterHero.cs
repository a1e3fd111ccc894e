/*
 * Holds one chapter record as public fields and converts it between those fields and binary or
 * text forms using the TDR library. pack writes the fields in a fixed order, with each string
 * preceded by a 4-byte length that is filled in after the string is written, and unpack reads that
 * layout back, checking every length prefix. load reads a different fixed-width layout after
 * calling disableEndian: each string takes its full array size, and all five chest slots are read.
 * visualize renders the fields as labelled text. Each byte-array overload wraps the array in a TDR
 * buffer object and delegates to the matching buffer overload.
 */
using System;
using   tsf4g_tdr_csharp;

namespace AldeVex
{
public class ResMapChapterHero: tsf4g_csharp_interface
{
	/// <summary>
	/// Allocates the fixed-capacity arrays that bound the record. unpack takes its string limits
	/// from these lengths through GetLength, while pack uses the literal limits 32 and 128. The
	/// chest arrays of both pack and unpack depend on the 5-slot ChestItem.
	/// </summary>
	public ResMapChapterHero()
	{
		szName = new byte[32];
		szDesc = new byte[128];
		szScene = new byte[128];
		ChestItem=new uint[5];
		szMonsterIcon = new byte[32];
	}

	/// <summary>
	/// Both constants are 1, so cutVer is normalized to 1 in pack, unpack and load. A cutVer of 0
	/// becomes 1, and 7 becomes 1 because it exceeds CURRVERSION.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// 资源构造函数
	/// </summary>
	public TdrError.ErrorType construct()
	{
		// Does no work and always reports no error. The fields keep whatever the constructor or
		// earlier calls left in them.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Only the first size bytes of buffer are usable for output. buffer and usedSize are
	/// reassigned only when packing succeeds; on any error usedSize keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		// Rejects a null or empty array, or a size larger than the array. For example, a 64-byte
		// array with size 100 is refused before any writing.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf tempBuffer = new TdrWriteBuf(ref buffer, size);

		// The buffer overload does the real work. This wrapper only validates the array and copies
		// back the result.
		TdrError.ErrorType result = pack(ref tempBuffer, cutVer);
		if ((TdrError.ErrorType.TDR_NO_ERROR == result) )
		{
			buffer = tempBuffer.getBeginPtr();
			usedSize = tempBuffer.getUsedSize();
		}
		return result;
		
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Version normalization comes before any write, so even a failing call never emits a
		// partial record for a rejected version.
		if ((cutVer == 0) || (CURRVERSION < cutVer)) {cutVer = CURRVERSION;}

		if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			
		// The write order here is the wire format, and unpack must read in exactly the same order.
		// Any failed write returns at once, leaving destBuf holding a partial record.
		iRet = destBuf.writeUInt32(dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwMapID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		// The length-prefix pattern: remember the position, reserve 4 bytes, write the string
		// bytes and a zero byte, then patch the measured length into the reserved slot. For
		// example, "Abc" gives cstrlen 3, writes 4 bytes, and strLen18 is 4.
		int propPos18 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32)); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		int propBeginPos18 = destBuf.getUsedSize();
			
		int len18 = TdrTypeUtil.cstrlen(szName);
		// A limit of 31 characters leaves room for the zero byte, so the prefixed length never
		// exceeds the 32-byte field that unpack will accept.
		if (len18 >= 32) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		iRet = destBuf.writeCString(szName, len18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		// The terminator is written explicitly and counted in the prefix. unpack relies on the
		// last counted byte being zero.
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			
		int strLen18 = destBuf.getUsedSize() - propBeginPos18;
		// Writes at the remembered offset rather than the current end, so the write position stays
		// after the string.
		iRet = destBuf.writeUInt32((uint)strLen18, propPos18); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Same prefix scheme for szDesc. Its limit is 127 characters, so at most 128 bytes
		// including the terminator.
		int propPos19 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32)); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		int propBeginPos19 = destBuf.getUsedSize();
			
		int len19 = TdrTypeUtil.cstrlen(szDesc);
		if (len19 >= 128) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		iRet = destBuf.writeCString(szDesc, len19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			
		int strLen19 = destBuf.getUsedSize() - propBeginPos19;
		iRet = destBuf.writeUInt32((uint)strLen19, propPos19); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Same prefix scheme for szScene, also capped at 127 characters plus the terminator.
		int propPos20 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32)); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		int propBeginPos20 = destBuf.getUsedSize();
			
		int len20 = TdrTypeUtil.cstrlen(szScene);
		if (len20 >= 128) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		iRet = destBuf.writeCString(szScene, len20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			
		int strLen20 = destBuf.getUsedSize() - propBeginPos20;
		iRet = destBuf.writeUInt32((uint)strLen20, propPos20); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Plain fixed-width integers follow, with no length prefixes.
		iRet = destBuf.writeUInt32(dwConsumeHP);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeInt32(iFinTimeDaily);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// The count goes on the wire ahead of the items so that unpack knows how many to read.
		iRet = destBuf.writeUInt32(dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
// Only the first dwChestNum entries are written, so the record size varies. A count of 2 adds 8
// bytes of items, and a count above the 5-slot array fails with TDR_ERR_REFER_SURPASS_COUNT.
if ( 5 <  dwChestNum) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; }for (int i11 =0; i11 <  dwChestNum; ++i11)
{ 
	iRet = destBuf.writeUInt32(ChestItem[i11]); 
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
}
			
		iRet = destBuf.writeUInt32(dwRewardKeyNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStarScore1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStarScore2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStarScore3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStarReward1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStarReward2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStarReward3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStar3SpecialNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwStar3SpecialID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwDifficult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwFighter);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = destBuf.writeUInt32(dwMonsterLv);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Same prefix scheme for szMonsterIcon, capped at 31 characters like szName.
		int propPos30 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(UInt32)); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		int propBeginPos30 = destBuf.getUsedSize();
			
		int len30 = TdrTypeUtil.cstrlen(szMonsterIcon);
		if (len30 >= 32) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		iRet = destBuf.writeCString(szMonsterIcon, len30);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			
		int strLen30 = destBuf.getUsedSize() - propBeginPos30;
		iRet = destBuf.writeUInt32((uint)strLen30, propPos30); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
			
		// Reaching this point means every write succeeded, so iRet is TDR_NO_ERROR.
		return iRet;
	}

	/// <summary>
	/// Unlike pack, usedSize is set whether or not reading succeeds, so after a failure it shows
	/// how far the read got.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf tempInBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType result = unpack(ref tempInBuf, cutVer);
		usedSize = tempInBuf.getUsedSize();

		return result;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Uses the same normalization as pack, so both sides agree on version 1.
		if ((cutVer == 0) || (CURRVERSION < cutVer)) {cutVer = CURRVERSION;}

		if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

		// Fields must be read in the order pack writes them; any mismatch shifts every later
		// field.
		iRet = srcBuf.readUInt32(ref dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwMapID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		// Each string is checked in order: the prefix must fit the bytes left, must not exceed the
		// array's capacity, and must be at least 1. After reading, its last byte must be zero, and
		// the first zero must sit exactly at the end.
		uint propTotalLen18 = 0;
		iRet = srcBuf.readUInt32(ref propTotalLen18); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (propTotalLen18 > srcBuf.getLeftSize()) { return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; }
		if ((int)propTotalLen18 > szName.GetLength(0)) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		// This check must come before the index below. With a prefix of 0, propTotalLen18 - 1
		// would wrap around as an unsigned value.
		if (propTotalLen18 < 1) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; }
			
		iRet = srcBuf.readCString(ref szName, (int)propTotalLen18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		// A prefix of 4 followed by 'A','b','c',0 passes here. A prefix of 4 followed by
		// 'A','b','c','d' fails, because the counted bytes do not end in zero.
		if (szName[propTotalLen18 -1] != 0) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }

			
		// Catches embedded zeros. For bytes 'A',0,'c',0 with a prefix of 4, cstrlen gives 1, and 1
		// + 1 = 2 does not equal 4, so the result is TDR_ERR_STR_LEN_CONFLICT.
		int len18 = TdrTypeUtil.cstrlen(szName) + 1;
		if (propTotalLen18 != len18) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }
			
		// Same validation for szDesc, bounded by its 128-byte array.
		uint propTotalLen19 = 0;
		iRet = srcBuf.readUInt32(ref propTotalLen19); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (propTotalLen19 > srcBuf.getLeftSize()) { return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; }
		if ((int)propTotalLen19 > szDesc.GetLength(0)) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		if (propTotalLen19 < 1) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; }
			
		iRet = srcBuf.readCString(ref szDesc, (int)propTotalLen19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (szDesc[propTotalLen19 -1] != 0) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }

			
		int len19 = TdrTypeUtil.cstrlen(szDesc) + 1;
		if (propTotalLen19 != len19) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }
			
		// Same validation for szScene, bounded by its 128-byte array.
		uint propTotalLen20 = 0;
		iRet = srcBuf.readUInt32(ref propTotalLen20); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (propTotalLen20 > srcBuf.getLeftSize()) { return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; }
		if ((int)propTotalLen20 > szScene.GetLength(0)) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		if (propTotalLen20 < 1) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; }
			
		iRet = srcBuf.readCString(ref szScene, (int)propTotalLen20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (szScene[propTotalLen20 -1] != 0) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }

			
		int len20 = TdrTypeUtil.cstrlen(szScene) + 1;
		if (propTotalLen20 != len20) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }
			
		iRet = srcBuf.readUInt32(ref dwConsumeHP);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readInt32(ref iFinTimeDaily);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
// The count is checked before the loop so that the index never passes the 5-slot array. Slots at
// or beyond dwChestNum keep their previous values.
if ( 5 <  dwChestNum) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; }
for (int i11 =0; i11 <  dwChestNum; ++i11)
{ 
	iRet = srcBuf.readUInt32(ref ChestItem[i11]); 
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
}
			
		// Fixed-width fields resume here, in the same order as pack.
		iRet = srcBuf.readUInt32(ref dwRewardKeyNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarScore1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarScore2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarScore3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarReward1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarReward2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarReward3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStar3SpecialNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStar3SpecialID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwDifficult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwFighter);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwMonsterLv);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Same validation for szMonsterIcon, bounded by its 32-byte array.
		uint propTotalLen30 = 0;
		iRet = srcBuf.readUInt32(ref propTotalLen30); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (propTotalLen30 > srcBuf.getLeftSize()) { return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; }
		if ((int)propTotalLen30 > szMonsterIcon.GetLength(0)) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; }
		if (propTotalLen30 < 1) { return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; }
			
		iRet = srcBuf.readCString(ref szMonsterIcon, (int)propTotalLen30);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

		if (szMonsterIcon[propTotalLen30 -1] != 0) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }

			
		int len30 = TdrTypeUtil.cstrlen(szMonsterIcon) + 1;
		if (propTotalLen30 != len30) { return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; }
			
		// Reached only when every field passed its checks.
		return iRet;
	}

	/// <summary>
	/// Same validation and usedSize behaviour as the unpack wrapper. It delegates to the
	/// fixed-width reader instead.
	/// </summary>
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf tempInBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType result = load(ref tempInBuf, cutVer);
		usedSize = tempInBuf.getUsedSize();

		return result;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		// load differs from unpack by calling disableEndian before any read and by using fixed
		// field widths with no length prefixes.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (CURRVERSION < cutVer)) {cutVer = CURRVERSION;}

		if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

		iRet = srcBuf.readUInt32(ref dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwMapID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Reads exactly 32 bytes regardless of content, with no terminator or length check. If
		// each integer takes 4 bytes, a whole record spans 408 bytes: 8 for the two IDs, 288 for
		// the three strings, 12, then 20 for the chest slots, 48, and 32 for the icon.
		int len18 = 32;
		iRet = srcBuf.readCString(ref szName, len18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		int len19 = 128;
		iRet = srcBuf.readCString(ref szDesc, len19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		int len20 = 128;
		iRet = srcBuf.readCString(ref szScene, len20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwConsumeHP);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readInt32(ref iFinTimeDaily);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// The count is stored but not checked against the array here.
		iRet = srcBuf.readUInt32(ref dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
// All five slots are always read, whatever dwChestNum says, because the fixed layout reserves
// every slot.
for (int i11 = 0; i11 <  5; ++i11)
{
	iRet = srcBuf.readUInt32(ref ChestItem[i11]); 
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
}
			
		iRet = srcBuf.readUInt32(ref dwRewardKeyNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarScore1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarScore2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarScore3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarReward1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarReward2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStarReward3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStar3SpecialNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwStar3SpecialID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwDifficult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwFighter);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = srcBuf.readUInt32(ref dwMonsterLv);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// The final 32-byte field completes the fixed-size record.
		int len30 = 32;
		iRet = srcBuf.readCString(ref szMonsterIcon, len30);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		return iRet;
	}

	/// <summary>
	/// The text is built in a fresh TdrVisualBuf. buffer is assigned even when rendering fails, so
	/// it can hold the partial text up to the failing field.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf tempBuffer = new TdrVisualBuf();

		TdrError.ErrorType result = visualize( ref tempBuffer, indent, separator);
		buffer = tempBuffer.getVisualBuf();
		return result;
	}

	/// <summary>
	/// Each field is printed with its bracketed label in declaration order, using the indent and
	/// separator given. The first failure stops the output.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMapID]", "{0:d}", dwMapID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// Strings are printed from the raw byte arrays through printString rather than through a
		// format string.
		iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szName]", szName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szDesc]", szDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szScene]", szScene);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwConsumeHP]", "{0:d}", dwConsumeHP);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iFinTimeDaily]", "{0:d}", iFinTimeDaily);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// The count is printed before the array. A count above 5 fails after this line, so the
		// output ends at dwChestNum.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", dwChestNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
// Only the first dwChestNum items are printed, each after a space, then one separator
// ends the array.
if ( 5 <  dwChestNum) { return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; }iRet = TdrBufUtil.printArray( ref destBuf, indent, separator, "[ChestItem]", dwChestNum);if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }for (int i12 =0; i12 <  dwChestNum ; ++i12 )
{
	iRet = destBuf.sprintf( " {0:d}", ChestItem[i12]);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
}
{
	iRet = destBuf.sprintf("{0}", separator);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
}
			
		// The remaining scalar fields use the same decimal format, "{0:d}".
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwRewardKeyNum]", "{0:d}", dwRewardKeyNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStarScore1]", "{0:d}", dwStarScore1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStarScore2]", "{0:d}", dwStarScore2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStarScore3]", "{0:d}", dwStarScore3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStarReward1]", "{0:d}", dwStarReward1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStarReward2]", "{0:d}", dwStarReward2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStarReward3]", "{0:d}", dwStarReward3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStar3SpecialNum]", "{0:d}", dwStar3SpecialNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwStar3SpecialID]", "{0:d}", dwStar3SpecialID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwDifficult]", "{0:d}", dwDifficult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwFighter]", "{0:d}", dwFighter);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMonsterLv]", "{0:d}", dwMonsterLv);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		// The last field printed is the icon string, matching its last place in the packed layout.
		iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szMonsterIcon]", szMonsterIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			
		return iRet;
	}
		
	/// <summary>
	/// 分析二进制数据的大小信息
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Rejects an empty array or a size larger than the array, then wraps the array for the
		// buffer overload.
		if (  buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf tempInBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType result = getSizeInfo(tempInBuf, ref sizeInfo);
		
		return result;
	} 
	
	/// <summary>
	/// 分析二进制数据的大小信息
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched. The
		// byte-array overload therefore yields either this code or the invalid-buffer error.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	/// <summary>
	/// dwID的访问函数
	/// </summary>
	public uint dwID;
	/// <summary>
	/// dwMapID的访问函数
	/// </summary>
	public uint dwMapID;
	/// <summary>
	/// szName的访问函数
	/// </summary>
	public byte[] szName;
	/// <summary>
	/// szDesc的访问函数
	/// </summary>
	public byte[] szDesc;
	/// <summary>
	/// szScene的访问函数
	/// </summary>
	public byte[] szScene;
	/// <summary>
	/// dwConsumeHP的访问函数
	/// </summary>
	public uint dwConsumeHP;
	/// <summary>
	/// iFinTimeDaily的访问函数
	/// </summary>
	public int iFinTimeDaily;
	/// <summary>
	/// dwChestNum的访问函数
	/// </summary>
	public uint dwChestNum;
	/// <summary>
	/// ChestItem的访问函数
	/// </summary>
	public uint[] ChestItem;
	/// <summary>
	/// dwRewardKeyNum的访问函数
	/// </summary>
	public uint dwRewardKeyNum;
	/// <summary>
	/// dwStarScore1的访问函数
	/// </summary>
	public uint dwStarScore1;
	/// <summary>
	/// dwStarScore2的访问函数
	/// </summary>
	public uint dwStarScore2;
	/// <summary>
	/// dwStarScore3的访问函数
	/// </summary>
	public uint dwStarScore3;
	/// <summary>
	/// dwStarReward1的访问函数
	/// </summary>
	public uint dwStarReward1;
	/// <summary>
	/// dwStarReward2的访问函数
	/// </summary>
	public uint dwStarReward2;
	/// <summary>
	/// dwStarReward3的访问函数
	/// </summary>
	public uint dwStarReward3;
	/// <summary>
	/// dwStar3SpecialNum的访问函数
	/// </summary>
	public uint dwStar3SpecialNum;
	/// <summary>
	/// dwStar3SpecialID的访问函数
	/// </summary>
	public uint dwStar3SpecialID;
	/// <summary>
	/// dwDifficult的访问函数
	/// </summary>
	public uint dwDifficult;
	/// <summary>
	/// dwFighter的访问函数
	/// </summary>
	public uint dwFighter;
	/// <summary>
	/// dwMonsterLv的访问函数
	/// </summary>
	public uint dwMonsterLv;
	/// <summary>
	/// szMonsterIcon的访问函数
	/// </summary>
	public byte[] szMonsterIcon;
}


}
