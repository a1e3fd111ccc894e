/*
 * Serializes one suit skill record: an integer id, nine byte strings of fixed capacity, four
 * floats and one byte, all held as public fields. pack writes the fields in declaration order to a
 * TdrWriteBuf and gives each string a four-byte length slot, which it fills in after the string
 * and its zero terminator are written. unpack reads that same layout back and checks each length
 * against the remaining input, the field's array and the terminator. load reads a different layout
 * in which each string takes a fixed number of bytes and has no length prefix. visualize renders
 * the fields as labelled text, and each overload that takes a raw byte array or string wraps it
 * and calls the overload that takes a buffer object.
 */
using System;

namespace AldeVex
{
	/// <summary>
	/// Implements tsf4g_csharp_interface. Callers either fill the public fields and call pack, or
	/// call unpack or load to overwrite the fields from bytes.
	/// </summary>
	public class ResSuitSkill : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates each string array at the capacity the serializers expect: 32 bytes for
		/// szSkillName and 128 for every other string. pack refuses strings that leave no room for
		/// a terminator in these sizes, and unpack compares incoming lengths with GetLength(0) of
		/// these arrays, so replacing an array with one of another size changes what unpack
		/// accepts.
		/// </summary>
		public ResSuitSkill ()
		{
			szSuitName = new byte[128];
			szSkillName = new byte[32];
			szSkillDesc = new byte[128];
			szIcon = new byte[128];
			szDesc = new byte[128];
			szDesc1 = new byte[128];
			szDesc2 = new byte[128];
			szDesc3 = new byte[128];
			szDesc4 = new byte[128];
		}
		/// <summary>
		/// Serialized first by pack, unpack and load, as a 32-bit integer with no prefix.
		/// </summary>
		public int iID;  
		/// <summary>
		/// Zero-terminated bytes. The content is the bytes before the first zero, as cstrlen
		/// measures it.
		/// </summary>
		public byte[] szSuitName;  
		public byte[] szSkillName;  
		public byte[] szSkillDesc;  
		/// <summary>
		/// These four floats are always serialized together in this order, after szSkillDesc and
		/// before bUnit.
		/// </summary>
		public float fPrimary;  
		public float fIntermediate;  
		public float fSenior;  
		public float fTop;  
		/// <summary>
		/// A single byte serialized between fTop and szIcon; visualize prints it as two hex digits.
		/// </summary>
		public byte bUnit;  
		public byte[] szIcon;  
		public byte[] szDesc;  
		public byte[] szDesc1;  
		public byte[] szDesc2;  
		public byte[] szDesc3;  
		public byte[] szDesc4;  
		/// <summary>
		/// These constants clamp cutVer in pack, unpack and load. With both set to 1, every cutVer
		/// passed in ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sets no fields and returns TDR_NO_ERROR, because the constructor has already allocated
		/// the arrays.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		/// <summary>
		/// Wraps the first size bytes of buffer in a TdrWriteBuf and delegates to the other
		/// overload. buffer and usedSize are updated only on success, with usedSize taken from the
		/// write buffer's count of bytes written; on failure both keep the caller's values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// write. A size of 0 with a non-empty array passes this check.
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				// buffer is set to whatever array the write buffer reports as its start.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
		/// <summary>
		/// Writes the fields in declaration order and returns the first error any write reports, so
		/// a failure leaves the record partly written in destBuf. Each string goes out as a
		/// four-byte length slot, then its content bytes, then one zero byte; the slot is filled in
		/// only after the string is written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, means the current version, so both 0 and 5
			// become 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iID goes out first as a four-byte integer with no prefix.
			iRet = destBuf.writeInt32 (iID);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Records where the length slot starts, so the length can be written back there once
			// the string's size is known.
			Int32 iOffset0 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Marks where the string bytes start. The used size after the terminator, minus this
			// value, gives the bytes written for the string.
			Int32 iBegin0 = destBuf.getUsedSize ();
			Int32 iStrLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szSuitName);
			// cstrlen counts bytes up to the first zero. Requiring fewer than 128 keeps room for
			// the terminator in the 128-byte array that unpack reads into, so at most 127 content
			// bytes are sent.
			if (iStrLen0 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szSuitName, iStrLen0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The terminator is written separately because writeCString is given only the content
			// length.
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Worked example: szSuitName holding "abc" then a zero gives cstrlen 3. Three content
			// bytes plus the terminator make iCSize0 equal 4, and the field takes 8 bytes in all
			// with its slot.
			Int32 iCSize0 = destBuf.getUsedSize () - iBegin0;
			
			// Writes into the reserved slot at iOffset0 instead of appending. The length counts
			// the terminator, and unpack relies on that when it checks the last byte read.
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize0), iOffset0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset1 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin1 = destBuf.getUsedSize ();
			Int32 iStrLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szSkillName);
			// szSkillName has a 32-byte array, so at most 31 content bytes pass this check.
			if (iStrLen1 >= 32) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szSkillName, iStrLen1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize1 = destBuf.getUsedSize () - iBegin1;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize1), iOffset1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset2 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin2 = destBuf.getUsedSize ();
			Int32 iStrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szSkillDesc);
			if (iStrLen2 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szSkillDesc, iStrLen2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize2 = destBuf.getUsedSize () - iBegin2;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize2), iOffset2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// The floats and bUnit have fixed sizes, so they need no length slot or backfill.
			iRet = destBuf.writeFloat (fPrimary);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeFloat (fIntermediate);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeFloat (fSenior);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeFloat (fTop);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt8 (bUnit);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The six remaining strings follow bUnit and use the same slot, content, terminator
			// and backfill steps, each limited to 127 content bytes.
			Int32 iOffset5 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin5 = destBuf.getUsedSize ();
			Int32 iStrLen5 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szIcon);
			if (iStrLen5 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szIcon, iStrLen5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize5 = destBuf.getUsedSize () - iBegin5;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize5), iOffset5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset6 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin6 = destBuf.getUsedSize ();
			Int32 iStrLen6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc);
			if (iStrLen6 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szDesc, iStrLen6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize6 = destBuf.getUsedSize () - iBegin6;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize6), iOffset6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset7 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin7 = destBuf.getUsedSize ();
			Int32 iStrLen7 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc1);
			if (iStrLen7 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szDesc1, iStrLen7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize7 = destBuf.getUsedSize () - iBegin7;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize7), iOffset7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset8 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin8 = destBuf.getUsedSize ();
			Int32 iStrLen8 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc2);
			if (iStrLen8 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szDesc2, iStrLen8);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize8 = destBuf.getUsedSize () - iBegin8;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize8), iOffset8);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset9 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin9 = destBuf.getUsedSize ();
			Int32 iStrLen9 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc3);
			if (iStrLen9 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szDesc3, iStrLen9);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize9 = destBuf.getUsedSize () - iBegin9;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize9), iOffset9);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iOffset10 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (sizeof(Int32));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iBegin10 = destBuf.getUsedSize ();
			Int32 iStrLen10 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc4);
			if (iStrLen10 >= 128) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString (szDesc4, iStrLen10);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8 (0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iCSize10 = destBuf.getUsedSize () - iBegin10;
			
			iRet = destBuf.writeUInt32 ((UInt32)(iCSize10), iOffset10);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// Reached only after every field is written, so iRet is TDR_NO_ERROR here.
			return iRet;
		}
		
		/// <summary>
		/// Wraps the first size bytes of buffer in a TdrReadBuf and decodes the pack layout from
		/// its start. Unlike pack, this sets usedSize even when decoding fails, so a caller must
		/// check the return value before treating usedSize as a record length.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0)))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		/// <summary>
		/// Reads fields straight into this object in pack's order. If an error occurs, the fields
		/// read before it already hold new values and the rest keep their old ones. Each string is
		/// checked before and after it is read, and any failed check returns at once.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iID is stored as soon as it is read and stays set even if a later field fails.
			iRet = srcBuf.readInt32 (ref iID);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			UInt32 uiStrLen0 ;
			uiStrLen0 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The length prefix must not exceed the bytes left in srcBuf, so a corrupt length
			// fails here rather than inside readCString.
			if (uiStrLen0 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// A prefix larger than the destination array is refused. For szSuitName a prefix of
			// 128 is accepted, which matches a 127-byte string plus its terminator.
			if (uiStrLen0 > szSuitName.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// A prefix of 0 is refused because every packed string carries at least its
			// terminator, and the index uiStrLen0 - 1 below needs a value of at least 1.
			if (((0) + 1) > uiStrLen0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szSuitName, (Int32) (uiStrLen0));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The last byte read must be the terminator that pack wrote.
			if (szSuitName [uiStrLen0 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// Catches a zero earlier in the data. A prefix of 5 over a, b, zero, c, zero passes
			// the last-byte check, but cstrlen gives 2, and since 3 differs from 5 the field is
			// rejected. For "abc" with prefix 4, cstrlen 3 plus 1 matches.
			Int32 iSuitLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szSuitName) + 1;
			if (uiStrLen0 != iSuitLen0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen1 ;
			uiStrLen1 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen1 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// For szSkillName the limit is 32, the size of its array.
			if (uiStrLen1 > szSkillName.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen1) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szSkillName, (Int32) (uiStrLen1));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szSkillName [uiStrLen1 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szSkillName) + 1;
			if (uiStrLen1 != iSuitLen1) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen2 ;
			uiStrLen2 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen2 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen2 > szSkillDesc.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen2) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szSkillDesc, (Int32) (uiStrLen2));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szSkillDesc [uiStrLen2 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szSkillDesc) + 1;
			if (uiStrLen2 != iSuitLen2) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// The floats and bUnit are read in the same order pack wrote them, with no length
			// checks.
			iRet = srcBuf.readFloat (ref fPrimary);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fIntermediate);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fSenior);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fTop);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt8 (ref bUnit);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// szIcon and the five description strings go through the same checks, in pack's order.
			UInt32 uiStrLen3 ;
			uiStrLen3 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen3 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen3 > szIcon.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen3) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szIcon, (Int32) (uiStrLen3));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szIcon [uiStrLen3 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szIcon) + 1;
			if (uiStrLen3 != iSuitLen3) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen4 ;
			uiStrLen4 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen4 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen4 > szDesc.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen4) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szDesc, (Int32) (uiStrLen4));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szDesc [uiStrLen4 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc) + 1;
			if (uiStrLen4 != iSuitLen4) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen5 ;
			uiStrLen5 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen5 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen5 > szDesc1.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen5) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szDesc1, (Int32) (uiStrLen5));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szDesc1 [uiStrLen5 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen5 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc1) + 1;
			if (uiStrLen5 != iSuitLen5) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen6 ;
			uiStrLen6 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen6 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen6 > szDesc2.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen6) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szDesc2, (Int32) (uiStrLen6));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szDesc2 [uiStrLen6 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc2) + 1;
			if (uiStrLen6 != iSuitLen6) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen7 ;
			uiStrLen7 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen7 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen7 > szDesc3.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen7) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szDesc3, (Int32) (uiStrLen7));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szDesc3 [uiStrLen7 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen7 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc3) + 1;
			if (uiStrLen7 != iSuitLen7) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			UInt32 uiStrLen8 ;
			uiStrLen8 = 0;
			iRet = srcBuf.readUInt32 (ref uiStrLen8);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (uiStrLen8 > srcBuf.getLeftSize ())  {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if (uiStrLen8 > szDesc4.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (((0) + 1) > uiStrLen8) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;					
			}
			iRet = srcBuf.readCString (ref szDesc4, (Int32) (uiStrLen8));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (szDesc4 [uiStrLen8 - 1] != 0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 iSuitLen8 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szDesc4) + 1;
			if (uiStrLen8 != iSuitLen8) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// Reached only when every field has passed, so iRet is TDR_NO_ERROR.
			return iRet;
		}
		/// <summary>
		/// Applies the same buffer checks and wrapping as the unpack overload, and also sets
		/// usedSize on failure, but decodes the fixed-width layout of the other load overload.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0)))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		/// <summary>
		/// Reads a layout with no length prefixes, passing each array's full capacity as the length
		/// to readCString. No terminator or length checks are made here, unlike unpack. If
		/// readCString consumes the count it is given, a record takes 4 + 128 + 32 + 128 + 16 + 1 +
		/// 6 × 128 = 1077 bytes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so every field below, including the id and the floats, is
			// read with endian handling disabled on srcBuf.
			srcBuf.disableEndian ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// The version is clamped as in pack, but the layout read here does not depend on it.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32 (ref iID);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Each width here must match the array size the constructor allocates for that field.
			Int32 iSuitLen0 = 128;
			iRet = srcBuf.readCString (ref szSuitName, iSuitLen0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// szSkillName is the only 32-byte field.
			Int32 iSuitLen1 = 32;
			iRet = srcBuf.readCString (ref szSkillName, iSuitLen1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen2 = 128;
			iRet = srcBuf.readCString (ref szSkillDesc, iSuitLen2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fPrimary);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fIntermediate);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fSenior);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readFloat (ref fTop);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt8 (ref bUnit);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen5 = 128;
			iRet = srcBuf.readCString (ref szIcon, iSuitLen5);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen6 = 128;
			iRet = srcBuf.readCString (ref szDesc, iSuitLen6);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen7 = 128;
			iRet = srcBuf.readCString (ref szDesc1, iSuitLen7);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen8 = 128;
			iRet = srcBuf.readCString (ref szDesc2, iSuitLen8);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen9 = 128;
			iRet = srcBuf.readCString (ref szDesc3, iSuitLen9);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			Int32 iSuitLen10 = 128;
			iRet = srcBuf.readCString (ref szDesc4, iSuitLen10);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Builds the text in a new TdrVisualBuf and hands it to buffer even when a field fails to
		/// print, so buffer can hold a partial listing.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref String buffer, Int32 indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}
		/// <summary>
		/// Prints one labelled entry per field, in serialization order, and stops at the first
		/// error. Labels are the bracketed field names, and indent and separator are passed
		/// unchanged to each print call.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// "{0:d}" prints iID as a decimal integer, so -7 prints as -7.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// printString receives the whole byte array, not a length-limited slice.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szSuitName]", szSuitName);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szSkillName]", szSkillName);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szSkillDesc]", szSkillDesc);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// "{0:g}" is the general float format, so 1.5 prints as 1.5 and very large or very
			// small values can switch to exponent form.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fPrimary]", "{0:g}", fPrimary);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fIntermediate]", "{0:g}", fIntermediate);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fSenior]", "{0:g}", fSenior);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fTop]", "{0:g}", fTop);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// bUnit prints as 0x followed by two lowercase hex digits, so 10 prints as 0x0a and
			// 255 as 0xff.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bUnit]", "0x{0:x2}", bUnit);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szDesc]", szDesc);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szDesc1]", szDesc1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szDesc2]", szDesc2);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szDesc3]", szDesc3);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szDesc4]", szDesc4);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// Reached only after every field has printed, so iRet is TDR_NO_ERROR.
			return iRet;
		}
		
		/// <summary>
		/// Refuses an empty array or a size beyond the array, then wraps buffer in a TdrReadBuf and
		/// defers to the other overload. Neither overload assigns sizeInfo, so it keeps the
		/// caller's value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (((buffer.GetLength (0)) == 0) || (size > buffer.GetLength (0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Does not read srcBuf and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, so
		/// callers get that code whatever the buffer holds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
