/*
 * Holds one weapon record as a flat set of public fields and converts it to and from two binary
 * layouts and a text dump. pack writes the fields in declaration order, giving each string a
 * 4-byte length prefix followed by its NUL-terminated bytes and writing only the used entries of
 * each counted array; unpack reads that layout back into the same fields and checks every length
 * and count on the way. load reads a different fixed-width layout, where every string takes its
 * full array size and every array slot is read whatever its count field says. visualize prints
 * each field as labelled text. Each overload that takes a raw byte array or string wraps it in a
 * buffer object and delegates to the overload that takes the buffer object.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
/// <summary>
/// Every public method reports failure through a TdrError.ErrorType return value rather than by
/// throwing, and the code treats a value of 0 as success. The fields are shared by all the methods:
/// pack and visualize read them, and unpack and load overwrite them in place.
/// </summary>
public class ResWeapon
:tsf4g_csharp_interface
{
	/// <summary>
	/// The array sizes set here are the capacities that the rest of the class depends on. pack
	/// repeats them as the literal limits 32 and 128, unpack checks incoming lengths against
	/// GetLength(0) of these same arrays, and load reads exactly 32 or 128 bytes into them.
	/// Resizing an array here without changing those literals makes the layouts disagree with each
	/// other.
	/// </summary>
	public  ResWeapon()
	{
		// A 32-byte name buffer can hold at most 31 characters plus a NUL, because pack rejects a
		// cstrlen of 32 or more.
		szWeaponName = new byte[32];
		szWhiteName = new byte[32];
		// Description buffers are 128 bytes, so they hold up to 127 characters plus the
		// terminating zero.
		szWhiteDesc = new byte[128];
		szWhiteIcon = new byte[32];
		szDesc = new byte[32];
		szQuality = new byte[32];
		// Three slots, which match the upper bound of 3 that pack, unpack and visualize enforce on
		// iSkillNum.
		SkillIDs=new int[3];
		szGreenName = new byte[32];
		szGreenDesc = new byte[128];
		szGreenIcon = new byte[32];
		szBlueName = new byte[32];
		szBlueDesc = new byte[128];
		szBlueIcon = new byte[32];
		szPurpleName = new byte[32];
		szPurpleDesc = new byte[128];
		szPurpleIcon = new byte[32];
		// Two slots, which match the upper bound of 2 enforced on dwSkillGroupNum.
		SkillGroup=new uint[2];
	}
	/// <summary>
	/// Both constants are 1. Every method that takes cutVer clamps it into the range
	/// BASEVERSION..CURRVERSION before doing anything else.
	/// </summary>
	public static readonly uint BASEVERSION = (1);
	public static readonly uint CURRVERSION = (1);

	/// <summary>
	/// Does nothing to the fields and returns the success code. The arrays are already allocated by
	/// the constructor.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// The first value in every layout. pack, unpack and load all write or read it as a plain
	/// 32-bit integer with no prefix.
	/// </summary>
	public int iID;
	/// <summary>
	/// Each byte[] string field holds a C-style string: the bytes up to the first zero are the
	/// text, and TdrTypeUtil.cstrlen measures it that way.
	/// </summary>
	public byte[] szWeaponName;
	public byte[] szWhiteName;
	public byte[] szWhiteDesc;
	public byte[] szWhiteIcon;
	public byte[] szDesc;
	public byte[] szQuality;
	public int iSuitSkillID;
	public int iStarID;
	public int iMaxLevel;
	public int iCompositeFraNum;
	public int iCompositeFraItemId;
	/// <summary>
	/// Number of used entries in SkillIDs. pack, unpack and visualize require it to be between 0
	/// and 3 inclusive, and the first two write or read only that many entries.
	/// </summary>
	public int iSkillNum;
	/// <summary>
	/// Only the first iSkillNum slots take part in pack and unpack, while load always reads all
	/// three.
	/// </summary>
	public int[] SkillIDs;
	public int iGreenGrade;
	public int iGreenAFraID;
	/// <summary>
	/// The w-prefixed counters are unsigned 16-bit values, so they take two bytes on the wire
	/// instead of four.
	/// </summary>
	public ushort wGreenAFraNum;
	public int iGreenBFraID;
	public ushort wGreenBFraNum;
	public int iGreenCFraID;
	public ushort wGreenCFraNum;
	public int iGreenDFraID;
	public ushort wGreenDFraNum;
	public int iGreen1Grade;
	public int iGreen1Num;
	public byte[] szGreenName;
	public byte[] szGreenDesc;
	public byte[] szGreenIcon;
	public int iBlueGrade;
	public int iBlueAFraID;
	public ushort wBlueAFraNum;
	public int iBlueBFraID;
	public ushort wBlueBFraNum;
	public int iBlueCFraID;
	public ushort wBlueCFraNum;
	public int iBlueDFraID;
	public ushort wBlueDFraNum;
	public int iBlue1Grade;
	public int iBlue1Num;
	public int iBlue2Grade;
	public int iBlue2Num;
	public int iBlue3Grade;
	public int iBlue3Num;
	public byte[] szBlueName;
	public byte[] szBlueDesc;
	public byte[] szBlueIcon;
	public int iPurpleGrade;
	public int iPurpleAFraID;
	public ushort wPurpleAFraNum;
	public int iPurpleBFraID;
	public ushort wPurpleBFraNum;
	public int iPurpleCFraID;
	public ushort wPurpleCFraNum;
	public int iPurpleDFraID;
	public ushort wPurpleDFraNum;
	public int iPurple1Grade;
	public int iPurple1Num;
	public int iPurple2Grade;
	public int iPurple2Num;
	public int iPurple3Grade;
	public int iPurple3Num;
	public byte[] szPurpleName;
	public byte[] szPurpleDesc;
	public byte[] szPurpleIcon;
	public int iItemID;
	/// <summary>
	/// A signed 16-bit value, written and read with the Int16 calls.
	/// </summary>
	public short nPurchasable;
	public uint dwGoldPrice;
	public uint dwDiamondPrice;
	/// <summary>
	/// Number of used entries in SkillGroup, capped at 2. It is unsigned, so unlike iSkillNum it
	/// needs no check for negative values.
	/// </summary>
	public uint dwSkillGroupNum;
	/// <summary>
	/// Only the first dwSkillGroupNum slots are packed or unpacked, while load reads both.
	/// </summary>
	public uint[] SkillGroup;
	
	/// <summary>
	/// Entry point for packing into a caller-owned byte array. size is the number of bytes of
	/// buffer that may be used. On success, buffer is replaced by the buffer object's begin pointer
	/// and usedSize receives the byte count. On any error both are left as they were.
	/// </summary>
	public TdrError.ErrorType pack(ref  byte[] buffer,  int size,  ref int usedSize,  uint cutVer)
	{

		// Rejects a null or zero-length array and a size larger than the array, before any buffer
		// object is built. For example, a 100-byte array with size 120 returns
		// TDR_ERR_INVALID_BUFFER_PARAMETER.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		// The write buffer wraps the caller's array and is limited to size bytes, so a record that
		// does not fit makes one of the write calls below return an error.
		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer );

		// Output parameters are updated only when packing returned 0, so a caller that ignores the
		// return code still sees its old usedSize after a failure.
		if ( iRet == 0 ){
				buffer = destBuf.getBeginPtr();
			 		usedSize = destBuf.getUsedSize();
			}

		return iRet;


	}

	/// <summary>
	/// Writes every field in declaration order and stops at the first failing write or check. That
	/// order is the wire layout unpack expects, so moving, adding or removing a step here must be
	/// mirrored in unpack. A failure can leave some bytes already written to destBuf.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	{
		uint iBegin=0;
		uint iCount=0;


		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION is treated as the current version. With both
		// constants at 1, the inputs 0, 1 and 5 all become 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}
	
	// Guards against a version older than the oldest supported layout. With BASEVERSION and
	// CURRVERSION both 1, the clamp above always yields 1, so this return is not reached.
	if (BASEVERSION > cutVer)
	{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}

		// Plain 32-bit integer with no length prefix.
		iRet = destBuf.writeInt32(iID);
		if (iRet != 0){
			return iRet;
		}
		// Start of a length-prefixed string. iBegin remembers where the 4-byte prefix will go,
		// reserve skips those 4 bytes, and iCount records the offset where the string bytes begin.
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		// cstrlen counts the bytes before the first zero. The limit of 32 matches the array size,
		// leaving room for the terminator that unpack requires.
		int cstrlen = TdrTypeUtil.cstrlen(szWeaponName);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// Writes only the cstrlen text bytes. The terminator is written separately by the next
		// call.
		iRet = destBuf.writeCString(szWeaponName, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		// The explicit zero makes the encoded string end in NUL, which unpack checks as its last
		// byte.
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		// The string's encoded length is the number of bytes written since the reserve. Example:
		// with iID at offset 0 and the prefix at 4, the reserve brings the used size to 8; "abc"
		// brings it to 11 and the zero to 12, so iCount is 12 minus 8, which is 4.
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		// Back-patches the 4-byte length into the slot reserved at iBegin, so the prefix holds
		// cstrlen plus 1.
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		// Same prefix-and-back-patch sequence for szWhiteName. Each string block resets iBegin and
		// iCount, so the blocks do not depend on each other's values.
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szWhiteName);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szWhiteName, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		// Description strings use the 128-byte limit, allowing up to 127 text bytes.
		cstrlen = TdrTypeUtil.cstrlen(szWhiteDesc);
		if (cstrlen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szWhiteDesc, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		// Icon strings use the 32-byte limit like the names.
		cstrlen = TdrTypeUtil.cstrlen(szWhiteIcon);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szWhiteIcon, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		// szDesc is 32 bytes despite its name, so its limit is 32, not 128.
		cstrlen = TdrTypeUtil.cstrlen(szDesc);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szDesc, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		// Last of the six leading strings. The integer fields after it have no prefix.
		cstrlen = TdrTypeUtil.cstrlen(szQuality);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szQuality, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		// The next five fields are plain 32-bit integers written back to back.
		iRet = destBuf.writeInt32(iSuitSkillID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iStarID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iMaxLevel);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iCompositeFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iCompositeFraItemId);
		if (iRet != 0){
			return iRet;
		}
		// The count is written before its range is checked. When a check fails, these 4 bytes are
		// already in destBuf, but the byte-array wrapper does not report them because it only
		// copies the results back when packing returned 0.
		iRet = destBuf.writeInt32(iSkillNum);
		if (iRet != 0){
			return iRet;
		}
		// A negative count is rejected with its own error code before the upper bound is tested.
		if(0 > iSkillNum){
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		// The bound 3 equals the length of SkillIDs, so the loop below never indexes past the
		// array.
		if(3 < iSkillNum){
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Writes only the first iSkillNum entries. Unused slots are not encoded, so the packed
		// size varies with the count: 0 entries add 0 bytes and 3 entries add 12.
		for(int i0=0; i0 < iSkillNum; ++i0)
		{
		    iRet = destBuf.writeInt32( SkillIDs[i0]);
		  	if (iRet != 0){
		  		return iRet;
		  	}
		}
		// The green group has a grade, then four ID and count pairs, then one grade and number
		// pair. This order must match the reads in unpack.
		iRet = destBuf.writeInt32(iGreenGrade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iGreenAFraID);
		if (iRet != 0){
			return iRet;
		}
		// Each count after an ID is written as a 16-bit unsigned value, so each ID and count pair
		// takes 6 bytes.
		iRet = destBuf.writeUInt16(wGreenAFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iGreenBFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wGreenBFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iGreenCFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wGreenCFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iGreenDFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wGreenDFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iGreen1Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iGreen1Num);
		if (iRet != 0){
			return iRet;
		}
		// The green strings use the same length-prefixed encoding and limits as the leading
		// strings: 32 for the name, 128 for the description and 32 for the icon.
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szGreenName);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szGreenName, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szGreenDesc);
		// Limit of 128 for the green description, matching its array size.
		if (cstrlen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szGreenDesc, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szGreenIcon);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szGreenIcon, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		// The blue group repeats the green layout but with three grade and number pairs instead of
		// one.
		iRet = destBuf.writeInt32(iBlueGrade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlueAFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wBlueAFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlueBFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wBlueBFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlueCFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wBlueCFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlueDFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wBlueDFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlue1Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlue1Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlue2Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlue2Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlue3Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iBlue3Num);
		if (iRet != 0){
			return iRet;
		}
		// The blue strings follow the blue integers, mirroring the position of the green strings.
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szBlueName);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szBlueName, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szBlueDesc);
		// Limit of 128 for the blue description.
		if (cstrlen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szBlueDesc, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szBlueIcon);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szBlueIcon, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		// The purple group has the same shape as the blue group: a grade, four ID and count pairs,
		// and three grade and number pairs.
		iRet = destBuf.writeInt32(iPurpleGrade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurpleAFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wPurpleAFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurpleBFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wPurpleBFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurpleCFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wPurpleCFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurpleDFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt16(wPurpleDFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurple1Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurple1Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurple2Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurple2Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurple3Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt32(iPurple3Num);
		if (iRet != 0){
			return iRet;
		}
		// The purple strings come last among the strings and use the same limits.
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szPurpleName);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szPurpleName, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szPurpleDesc);
		// Limit of 128 for the purple description.
		if (cstrlen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szPurpleDesc, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		iBegin = (uint)destBuf.getUsedSize();
		iRet = destBuf.reserve( 4 );
		if (iRet != 0){
			return iRet;
		}
		iCount = (uint)destBuf.getUsedSize();
		cstrlen = TdrTypeUtil.cstrlen(szPurpleIcon);
		if (cstrlen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szPurpleIcon, cstrlen);
		if (iRet != 0){
	    		return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != 0){
	    		return iRet;
		}
		iCount = (uint)(destBuf.getUsedSize()-iCount);
		iRet = destBuf.writeUInt32( iCount, (int)iBegin );
		if (iRet != 0){
			return iRet;
		}
		// Trailing item fields, with nPurchasable as a signed 16-bit value and the two prices as
		// unsigned 32-bit values.
		iRet = destBuf.writeInt32(iItemID);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeInt16(nPurchasable);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwGoldPrice);
		if (iRet != 0){
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwDiamondPrice);
		if (iRet != 0){
			return iRet;
		}
		// As with iSkillNum, the count is written before it is checked.
		iRet = destBuf.writeUInt32(dwSkillGroupNum);
		if (iRet != 0){
			return iRet;
		}
		// The bound 2 equals the length of SkillGroup. No lower-bound check is needed because the
		// field is unsigned.
		if(2 < dwSkillGroupNum){
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Writes only the used SkillGroup entries, 4 bytes each.
		for( uint i0=0; i0 < dwSkillGroupNum; ++i0)
		{
		    iRet = destBuf.writeUInt32( SkillGroup[i0]);
		  	if (iRet != 0){
		  		return iRet;
		  	}
		}
		// Reached only when every step returned 0, so this returns the success code.
		return iRet;
	}

	/// <summary>
	/// Entry point for unpacking from a caller-owned byte array, reading at most size bytes.
	/// usedSize is set from the read buffer whether or not unpacking succeeded, so after an error
	/// it shows how far reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size,  ref int usedSize, uint cutVer)
	{

		// Same parameter check as the pack wrapper: a null array, an empty array or a size larger
		// than the array is rejected.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// The read buffer is limited to size bytes, which is what getLeftSize measures against
		// below.
		TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
		return iRet;

	}


	/// <summary>
	/// Reads the layout pack writes, in the same field order, straight into this object's fields.
	/// Each earlier field therefore keeps its new value if a later step fails, and the object can
	/// be left partly updated after an error.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		uint iLength=0;
		uint iLeftLen=0;
		uint iBegin=0;
		uint iCount=0;

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Same version clamp as pack. With both constants at 1, every cutVer becomes 1 and the
			// TDR_ERR_CUTVER_TOO_SMALL return is not reached.
			if (cutVer == 0 || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}
	
	if (BASEVERSION > cutVer)
	{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}

		iRet = srcBuf.readInt32(ref iID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// Reads the 4-byte length prefix that pack back-patched. For "abc" this is 4, counting the
		// terminator.
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// The declared length must fit in the bytes still unread, so a truncated buffer fails here
		// with TDR_ERR_SHORT_BUF_FOR_READ instead of during the string read.
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		// The length must also fit the destination array. For szWeaponName, a prefix of 33 is
		// rejected while 32 is accepted.
		if (iLength > szWeaponName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// A zero length is rejected, which also keeps the index iLength minus 1 below from
		// wrapping around, since iLength is unsigned.
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		// Copies iLength bytes into the field's existing array.
		iRet = srcBuf.readCString(ref szWeaponName, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		// The last byte read must be the terminator that pack appends. For example, a length of 3
		// with bytes 'a', 'b', 'c' fails here.
		if (szWeaponName[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The text before the first zero plus one must equal the declared length, so an early zero
		// is rejected. For example, bytes 'a', 0, 'c', 0 with a length of 4 give cstrlen 1, hence
		// 2, which is not 4, and the method returns TDR_ERR_STR_LEN_CONFLICT.
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szWeaponName) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The same five checks repeat for every string below; only the destination array changes,
		// and with it the capacity test.
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szWhiteName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szWhiteName, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szWhiteName[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szWhiteName) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		// szWhiteDesc accepts lengths up to 128 because its array is 128 bytes.
		if (iLength > szWhiteDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szWhiteDesc, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szWhiteDesc[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szWhiteDesc) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szWhiteIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szWhiteIcon, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szWhiteIcon[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szWhiteIcon) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		// Accepts up to 32 bytes, because szDesc was allocated with 32.
		if (iLength > szDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szDesc, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szDesc[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szDesc) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szQuality.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szQuality, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szQuality[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szQuality) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readInt32(ref iSuitSkillID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iStarID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iMaxLevel);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iCompositeFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iCompositeFraItemId);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// The count is read into iSkillNum before its range is checked. A bad count therefore
		// stays in the field when the method returns an error.
		iRet = srcBuf.readInt32(ref iSkillNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(0 > iSkillNum){
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		// Upper bound 3, the size of SkillIDs. A count of 4 returns TDR_ERR_REFER_SURPASS_COUNT
		// before any entry is read.
		if(3 < iSkillNum){
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Reads only the first iSkillNum entries. Slots at or beyond the count keep whatever
		// values they held before.
		for( int i0=0; i0 < iSkillNum; ++i0)
		{
		  iRet = srcBuf.readInt32(ref SkillIDs[i0]);
		  	if ( iRet != 0 ) {
		  	return iRet;
		  	}
		}
		iRet = srcBuf.readInt32(ref iGreenGrade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenAFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// Each count after an ID is read as an unsigned 16-bit value, matching the 2-byte write in
		// pack.
		iRet = srcBuf.readUInt16(ref wGreenAFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenBFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGreenBFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenCFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGreenCFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenDFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGreenDFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreen1Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreen1Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// The green strings are read with the same length, capacity, terminator and consistency
		// checks as the leading strings.
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szGreenName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szGreenName, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szGreenName[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szGreenName) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		// Capacity 128 for the green description.
		if (iLength > szGreenDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szGreenDesc, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szGreenDesc[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szGreenDesc) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szGreenIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szGreenIcon, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szGreenIcon[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szGreenIcon) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Blue integers in the order pack writes them, followed by the three blue strings.
		iRet = srcBuf.readInt32(ref iBlueGrade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueAFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueAFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueBFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueBFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueCFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueCFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueDFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueDFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue1Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue1Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue2Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue2Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue3Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue3Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// First blue string; the checks are identical to the green ones.
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szBlueName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szBlueName, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szBlueName[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szBlueName) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szBlueDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szBlueDesc, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szBlueDesc[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szBlueDesc) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szBlueIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szBlueIcon, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szBlueIcon[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szBlueIcon) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Purple integers, then the purple strings, mirroring the blue section.
		iRet = srcBuf.readInt32(ref iPurpleGrade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleAFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleAFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleBFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleBFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleCFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleCFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleDFraID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleDFraNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple1Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple1Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple2Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple2Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple3Grade);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple3Num);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// First purple string with the usual length checks.
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szPurpleName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPurpleName, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szPurpleName[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szPurpleName) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szPurpleDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPurpleDesc, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szPurpleDesc[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szPurpleDesc) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32( ref iLength);
		if ( iRet != 0 ) {
	  return iRet;
		}
		if(iLength > (uint)srcBuf.getLeftSize())
		{
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
		if (iLength > szPurpleIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if ( 1 > iLength) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPurpleIcon, (int)iLength);
		if ( iRet != 0 ) {
	  	return iRet;
		}
		if (szPurpleIcon[iLength - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iLeftLen = (uint)(TdrTypeUtil.cstrlen(szPurpleIcon) + 1);
		if (iLength != iLeftLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Trailing item fields, read with the same widths pack uses: 32-bit, 16-bit signed, then
		// two unsigned 32-bit values.
		iRet = srcBuf.readInt32(ref iItemID);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readInt16(ref nPurchasable);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwGoldPrice);
		if ( iRet != 0 ) {
	  return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwDiamondPrice);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// The count is stored before its bound is checked, as with iSkillNum.
		iRet = srcBuf.readUInt32(ref dwSkillGroupNum);
		if ( iRet != 0 ) {
	  return iRet;
		}
		// At most 2 entries, the size of SkillGroup.
		if(2 < dwSkillGroupNum){
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only the used SkillGroup entries are read. Any remaining slot keeps its previous value.
		for( uint i0=0; i0 < dwSkillGroupNum; ++i0)
		{
		  iRet = srcBuf.readUInt32(ref SkillGroup[i0]);
		  	if ( iRet != 0 ) {
		  	return iRet;
		  	}
		}
		// Returns the success code only after every field has been read.
		return iRet;

	}

	/// <summary>
	/// Entry point for the fixed-width layout read from a caller-owned array. It applies the same
	/// parameter check as the other wrappers and always reports usedSize, including after an error.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size,  ref int usedSize,  uint cutVer)
	{

		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// The read buffer is limited to size bytes; each fixed-width read below fails if too few
		// remain.
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;


	}

	/// <summary>
	/// Reads a layout with no length prefixes and no counted arrays: every string takes its full
	/// array size and every array slot is read. The field order matches pack and unpack, but the
	/// byte positions do not, so a buffer produced by pack cannot be loaded here.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	{

		// disableEndian is called on srcBuf before any read, so every read in this method uses the
		// mode it sets. unpack does not make this call.
		srcBuf.disableEndian();
		// Reused as the byte width of each string read and then as the slot count of each array
		// loop.
		int iCount=0;
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Same version clamp as pack and unpack, with the same result of 1 for any input.
			if (cutVer == 0 || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}
	
	if (BASEVERSION > cutVer)
	{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}

		iRet = srcBuf.readInt32(ref iID);
		if (iRet != 0){
			return iRet;
		}
		// Reads exactly 32 bytes into szWeaponName. Unlike unpack, there is no length prefix,
		// terminator check or cstrlen consistency check here.
		iCount = 32;
		iRet = srcBuf.readCString(ref szWeaponName, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 32;
		iRet = srcBuf.readCString(ref szWhiteName, iCount);
		if (iRet != 0){
			return iRet;
		}
		// Descriptions occupy 128 bytes in this layout, names and icons 32.
		iCount = 128;
		iRet = srcBuf.readCString(ref szWhiteDesc, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 32;
		iRet = srcBuf.readCString(ref szWhiteIcon, iCount);
		if (iRet != 0){
			return iRet;
		}
		// szDesc takes 32 bytes, the size of its array.
		iCount = 32;
		iRet = srcBuf.readCString(ref szDesc, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 32;
		iRet = srcBuf.readCString(ref szQuality, iCount);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iSuitSkillID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iStarID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iMaxLevel);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCompositeFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCompositeFraItemId);
		if (iRet != 0){
			return iRet;
		}
		// iSkillNum is read, but this method does not check its range or use it to limit the loop
		// below.
		iRet = srcBuf.readInt32(ref iSkillNum);
		if (iRet != 0){
			return iRet;
		}
		// All three SkillIDs slots are read, 12 bytes in total, whatever iSkillNum says.
		iCount = 3;
		for( int i0=0; i0 < iCount; ++i0)
		{
		  iRet = srcBuf.readInt32(ref SkillIDs[i0]);
		  	if (iRet != 0){
		  		return iRet;
		  	}
		}
		iRet = srcBuf.readInt32(ref iGreenGrade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenAFraID);
		if (iRet != 0){
			return iRet;
		}
		// Counts are still read as 16-bit values in this layout.
		iRet = srcBuf.readUInt16(ref wGreenAFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenBFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGreenBFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenCFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGreenCFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreenDFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGreenDFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreen1Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGreen1Num);
		if (iRet != 0){
			return iRet;
		}
		// The green strings follow the green integers, with the fixed widths 32, 128 and 32.
		iCount = 32;
		iRet = srcBuf.readCString(ref szGreenName, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 128;
		iRet = srcBuf.readCString(ref szGreenDesc, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 32;
		iRet = srcBuf.readCString(ref szGreenIcon, iCount);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueGrade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueAFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueAFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueBFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueBFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueCFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueCFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlueDFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wBlueDFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue1Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue1Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue2Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue2Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue3Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iBlue3Num);
		if (iRet != 0){
			return iRet;
		}
		// The blue strings have the same fixed widths as the green ones.
		iCount = 32;
		iRet = srcBuf.readCString(ref szBlueName, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 128;
		iRet = srcBuf.readCString(ref szBlueDesc, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 32;
		iRet = srcBuf.readCString(ref szBlueIcon, iCount);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleGrade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleAFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleAFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleBFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleBFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleCFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleCFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurpleDFraID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wPurpleDFraNum);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple1Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple1Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple2Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple2Num);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple3Grade);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iPurple3Num);
		if (iRet != 0){
			return iRet;
		}
		// The purple strings have the same fixed widths.
		iCount = 32;
		iRet = srcBuf.readCString(ref szPurpleName, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 128;
		iRet = srcBuf.readCString(ref szPurpleDesc, iCount);
		if (iRet != 0){
			return iRet;
		}
		iCount = 32;
		iRet = srcBuf.readCString(ref szPurpleIcon, iCount);
		if (iRet != 0){
			return iRet;
		}
		// Trailing item fields, using the same widths as in unpack.
		iRet = srcBuf.readInt32(ref iItemID);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readInt16(ref nPurchasable);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwGoldPrice);
		if (iRet != 0){
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwDiamondPrice);
		if (iRet != 0){
			return iRet;
		}
		// dwSkillGroupNum is read but not checked here.
		iRet = srcBuf.readUInt32(ref dwSkillGroupNum);
		if (iRet != 0){
			return iRet;
		}
		// Both SkillGroup slots are always read, 8 bytes in total.
		iCount = 2;
		for( int i0=0; i0 < iCount; ++i0)
		{
		  iRet = srcBuf.readUInt32(ref SkillGroup[i0]);
		  	if (iRet != 0){
		  		return iRet;
		  	}
		}
		// Returns the success code once every fixed-width read has succeeded.
		return iRet;

	}

	/// <summary>
	/// Builds a fresh text buffer, renders into it and hands its contents back through buffer.
	/// buffer is assigned even when rendering failed, so it then holds the text produced up to the
	/// failing field.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
	{

		TdrVisualBuf destBuf= new TdrVisualBuf();
		TdrError.ErrorType ret =  visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;

	}

	/// <summary>
	/// Prints the fields in the same order as pack, one labelled entry each, using indent and
	/// separator as passed. It applies the same count checks as pack, so out-of-range counts stop
	/// the dump partway through.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent,  char separator)
	{
		int i0=0;
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// Integer fields go through printVariable with the "{0:d}" format and a bracketed
		// field-name label.
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iID]","{0:d}",iID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		// Byte-array strings go through printString instead of the integer formatter.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWeaponName]", szWeaponName) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteName]", szWhiteName) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteDesc]", szWhiteDesc) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteIcon]", szWhiteIcon) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQuality]", szQuality) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iSuitSkillID]","{0:d}",iSuitSkillID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iStarID]","{0:d}",iStarID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iMaxLevel]","{0:d}",iMaxLevel) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iCompositeFraNum]","{0:d}",iCompositeFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iCompositeFraItemId]","{0:d}",iCompositeFraItemId) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iSkillNum]","{0:d}",iSkillNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		// iSkillNum must lie in 0..3, as in pack. Otherwise the dump ends here with an error, and
		// the text printed so far stays in destBuf.
		if(0 > iSkillNum){
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(3 < iSkillNum){
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// printArray writes the label together with the element count. The loop below then appends
		// the elements.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillIDs]",  iSkillNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		// Each used entry is appended as a space followed by the number. For example, a count of 2
		// with values 7 and 9 gives " 7 9".
		for( i0=0; i0 < iSkillNum; ++i0)
		{
		  iRet = destBuf.sprintf (" {0:d}",SkillIDs[i0]);
		  	if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  	{
		  		return (TdrError.ErrorType)iRet;
		  	}
		}
		// The separator is appended once after the last element to end the array entry.
		iRet = destBuf.sprintf ("{0}",separator);
		  	if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  	{
		  		return (TdrError.ErrorType)iRet;
		  	}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreenGrade]","{0:d}",iGreenGrade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreenAFraID]","{0:d}",iGreenAFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		// The 16-bit counts use the same "{0:d}" format as the 32-bit fields.
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wGreenAFraNum]","{0:d}",wGreenAFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreenBFraID]","{0:d}",iGreenBFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wGreenBFraNum]","{0:d}",wGreenBFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreenCFraID]","{0:d}",iGreenCFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wGreenCFraNum]","{0:d}",wGreenCFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreenDFraID]","{0:d}",iGreenDFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wGreenDFraNum]","{0:d}",wGreenDFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreen1Grade]","{0:d}",iGreen1Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iGreen1Num]","{0:d}",iGreen1Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		// The green strings are printed after the green integers, matching the binary order.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenName]", szGreenName) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenDesc]", szGreenDesc) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenIcon]", szGreenIcon) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		// The blue section follows the same pattern of integers, then strings.
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlueGrade]","{0:d}",iBlueGrade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlueAFraID]","{0:d}",iBlueAFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wBlueAFraNum]","{0:d}",wBlueAFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlueBFraID]","{0:d}",iBlueBFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wBlueBFraNum]","{0:d}",wBlueBFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlueCFraID]","{0:d}",iBlueCFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wBlueCFraNum]","{0:d}",wBlueCFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlueDFraID]","{0:d}",iBlueDFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wBlueDFraNum]","{0:d}",wBlueDFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlue1Grade]","{0:d}",iBlue1Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlue1Num]","{0:d}",iBlue1Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlue2Grade]","{0:d}",iBlue2Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlue2Num]","{0:d}",iBlue2Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlue3Grade]","{0:d}",iBlue3Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iBlue3Num]","{0:d}",iBlue3Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueName]", szBlueName) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueDesc]", szBlueDesc) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueIcon]", szBlueIcon) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		// The purple section follows the same pattern.
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurpleGrade]","{0:d}",iPurpleGrade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurpleAFraID]","{0:d}",iPurpleAFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wPurpleAFraNum]","{0:d}",wPurpleAFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurpleBFraID]","{0:d}",iPurpleBFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wPurpleBFraNum]","{0:d}",wPurpleBFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurpleCFraID]","{0:d}",iPurpleCFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wPurpleCFraNum]","{0:d}",wPurpleCFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurpleDFraID]","{0:d}",iPurpleDFraID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[wPurpleDFraNum]","{0:d}",wPurpleDFraNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurple1Grade]","{0:d}",iPurple1Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurple1Num]","{0:d}",iPurple1Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurple2Grade]","{0:d}",iPurple2Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurple2Num]","{0:d}",iPurple2Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurple3Grade]","{0:d}",iPurple3Grade) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iPurple3Num]","{0:d}",iPurple3Num) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleName]", szPurpleName) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleDesc]", szPurpleDesc) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleIcon]", szPurpleIcon) ;

		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		// Trailing item fields, including the signed 16-bit and the unsigned 32-bit values.
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[iItemID]","{0:d}",iItemID) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[nPurchasable]","{0:d}",nPurchasable) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[dwGoldPrice]","{0:d}",dwGoldPrice) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[dwDiamondPrice]","{0:d}",dwDiamondPrice) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator,"[dwSkillGroupNum]","{0:d}",dwSkillGroupNum) ;
		  		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  		{
		  		return (TdrError.ErrorType)iRet;
		  		}
		// Same upper bound of 2 as pack. An unsigned count needs no lower check.
		if(2 < dwSkillGroupNum){
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Label and count for SkillGroup, printed like the SkillIDs entry.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillGroup]",  dwSkillGroupNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		{
			return (TdrError.ErrorType)iRet;
		}
		// Appends only the used SkillGroup entries, each preceded by a space.
		for( i0=0; i0 < dwSkillGroupNum; ++i0)
		{
		  iRet = destBuf.sprintf (" {0:d}",SkillGroup[i0]);
		  	if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  	{
		  		return (TdrError.ErrorType)iRet;
		  	}
		}
		// The separator closes the SkillGroup entry, which is the last field of the dump.
		iRet = destBuf.sprintf ("{0}",separator);
		  	if( TdrError.ErrorType.TDR_NO_ERROR != (TdrError.ErrorType)iRet )
		  	{
		  		return (TdrError.ErrorType)iRet;
		  	}
		// Returns the code of the last sprintf call, which is the success code when every step
		// passed.
		return (TdrError.ErrorType)iRet;

	}


	/// <summary>
	/// Checks that the array is non-empty and that size fits it, wraps it in a read buffer of size
	/// bytes and delegates to the buffer-object overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer,  int size,  ref uint sizeInfo) {


		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so both
	/// wrappers report that code and the caller's sizeInfo keeps its value.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref  uint sizeInfo) {

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}

};



}
