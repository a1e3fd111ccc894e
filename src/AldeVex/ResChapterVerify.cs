/*
 * Holds one record made of an int ID, a 128-byte zero-terminated scene string and six int
 * counters, and converts it to and from bytes and readable text. pack and unpack use a layout
 * where the string is preceded by a 4-byte length that counts its terminating zero. load instead
 * reads the string as a fixed 128-byte block with no length, so output from pack is not in the
 * shape load reads. Byte-array wrappers validate the array and delegate to buffer overloads, and
 * every step returns at the first non-success code.
 */
using System;

namespace AldeVex
{
	public class ResChapterVerify : tsf4g_csharp_interface
	{
		public int iID;
		/// <summary>
		/// Its capacity of 128 is set in the constructor. pack refuses strings of 128 or more
		/// characters so that the string and its zero fit. unpack checks incoming lengths against
		/// this array's actual length.
		/// </summary>
		public byte[] szScene;
		public int iScore;
		public int iCopperNum;
		public int iSilverNum;
		public int iGoldNum;
		public int iBoxNum;
		public int iUseTime;

		public ResChapterVerify ()
		{
			szScene = new byte[128];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Validates the array and size first. The array reference and usedSize are updated only
		/// when packing succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32 (iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Remembers where the length goes and reserves 4 bytes for it, because the length is
			// known only after the string has been written.
			var dwSzOff0 = destBuf.getUsedSize ();
			iRet = destBuf.reserve (4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// This is where the string bytes start; the length written back later is measured from
			// here.
			var dwSzOff1 = destBuf.getUsedSize ();
			// Counts bytes up to the first zero. 127 is the largest length accepted, which leaves
			// the 128th byte for the terminator.
			var iSzLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szScene);
			if (iSzLen0 >= 128)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

			iRet = destBuf.writeCString (szScene, iSzLen0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The terminator is written explicitly, so the stored length always includes it.
			iRet = destBuf.writeUInt8 ((byte)0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Example: szScene holding "abc" followed by zeros gives 3 string bytes plus 1 zero
			// byte. The value 4 is then written into the reserved slot at dwSzOff0.
			uint dwTmpSize0 = (uint)(destBuf.getUsedSize () - dwSzOff1);

			iRet = destBuf.writeUInt32 (dwTmpSize0, dwSzOff0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			// The six counters follow the string, in a fixed order that unpack and load repeat.
			iRet = destBuf.writeInt32 (iScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = destBuf.writeInt32 (iCopperNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = destBuf.writeInt32 (iSilverNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = destBuf.writeInt32 (iGoldNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = destBuf.writeInt32 (iBoxNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = destBuf.writeInt32 (iUseTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpack fails, so it reports how far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32 (ref iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			// This is the length prefix written by pack; it counts the string bytes plus the
			// terminating zero.
			UInt32 dwSzLen0 = new UInt32 ();
			iRet = srcBuf.readUInt32 (ref dwSzLen0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Three checks run before any string byte is read. The length must fit in what remains
			// of the input, must fit in szScene, and must be at least 1 to leave room for the
			// terminator.
			if (dwSzLen0 > srcBuf.getLeftSize ()) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)dwSzLen0 > szScene.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > dwSzLen0) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}


			iRet = srcBuf.readCString (ref szScene, (int)dwSzLen0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The last byte read must be the terminator. A length of 4 over the bytes
			// 'a','b','c','d' fails here.
			if (0 != szScene[dwSzLen0 - 1]) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects a zero that comes earlier in the string. For length 4 over 'a',0,'b',0,
			// cstrlen gives 1, plus 1 is 2, which differs from 4, so unpack returns
			// TDR_ERR_STR_LEN_CONFLICT.
			int iSzLen1 = ((int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szScene)) + 1;
			if ((int)dwSzLen0 != iSzLen1) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			// If a read fails from here on, iID and szScene have already been replaced, while the
			// later counters keep their previous values.
			iRet = srcBuf.readInt32 (ref iScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iCopperNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iSilverNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iGoldNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iBoxNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iUseTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load (ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This is applied to the read buffer before any read, and it is one way load differs
			// from unpack besides the string format below.
			srcBuf.disableEndian ();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32 (ref iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// There is no length prefix here. The string is read as a fixed block of 128 bytes,
			// matching szScene's capacity, and none of unpack's terminator or length checks run on
			// it.
			var iSzLen0 = 128;
			iRet = srcBuf.readCString (ref szScene, iSzLen0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iCopperNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iSilverNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iGoldNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iBoxNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = srcBuf.readInt32 (ref iUseTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// The text is stored into buffer even if printing stops at an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			// The scene string goes through printString rather than printVariable, because it is
			// the only byte-array field.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szScene]", this.szScene);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iScore]", "{0:d}", this.iScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iCopperNum]", "{0:d}", this.iCopperNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iSilverNum]", "{0:d}", this.iSilverNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iGoldNum]", "{0:d}", this.iGoldNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iBoxNum]", "{0:d}", this.iBoxNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iUseTime]", "{0:d}", this.iUseTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// Wraps the array in a read buffer and defers to the overload below, so the result is
		/// always the code that overload returns.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO regardless of the buffer's contents, and leaves
		/// sizeInfo unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
