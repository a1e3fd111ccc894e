/*
 * Converts a record of two int32 values and two zero-terminated byte strings to and from binary
 * buffers, and renders it as text, using the tsf4g_tdr_csharp library. Each entry point that takes
 * a byte[] checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the
 * overload that takes that buffer. That overload reads or writes the fields in declaration order
 * and stops at the first error code that is not success. pack and unpack share a length-prefixed
 * string encoding and must be kept in step, while load reads a fixed layout with no prefixes.
 */
using PKGMETA;
namespace PKGMETA
{
	public class JSON_QQ_PAY_RSP : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int iRet;
		/// <summary>
		/// Fixed 256-byte array allocated by the constructor. pack accepts at most 255 bytes before
		/// the first zero so that the terminator still fits, and unpack rejects any encoded length
		/// larger than this array.
		/// </summary>
		public byte[] szBillno;
		public int iBalance;
		/// <summary>
		/// The same 256-byte limits that apply to szBillno apply here.
		/// </summary>
		public byte[] szMsg;
		/// <summary>
		/// Base and current version are both 1, so the cutVer handling in pack, unpack and load
		/// turns every cutVer into 1, and the too-small branch is not taken.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1U;
		public static readonly uint CURRVERSION = (uint)1U;
		public JSON_QQ_PAY_RSP()
		{
			szBillno = new byte[256];
			szMsg = new byte[256];
		}
		/// <summary>
		/// Returns success without touching any field, so the object keeps the zero-filled arrays
		/// from the constructor.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// The array must be non-empty and at least size long. On success, buffer is replaced by
		/// the write buffer's begin pointer and usedSize becomes the number of bytes written. On
		/// failure, neither is assigned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if ((ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is treated as the current version.
			if (((cutVer == 0) || (CURRVERSION < cutVer))) {
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeInt32(this.iRet);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			// Records where the 4-byte length prefix belongs, then reserve(4) skips past it. This
			// lets the string be written first and its length written back into the reserved slot
			// once it is known.
			int szBillno_lenIndex = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			int szBillnoCountSum = destBuf.getUsedSize();
			// Example: if szBillno starts 'A','B',0, actLen is 2. writeCString writes 2 bytes, the
			// terminator adds a third, countSum is 3, and 3 is stored as a uint32 in the reserved
			// slot.
			int szBillno_actLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBillno);
			if ((szBillno_actLen >= 256)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(this.szBillno, szBillno_actLen);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			// The terminator is written explicitly so that the stored length counts it, which
			// unpack needs because it requires the last byte read to be zero.
			ret = destBuf.writeUInt8(((byte)(0)));
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			int szBillno_countSum = (destBuf.getUsedSize() - szBillnoCountSum);
			ret = destBuf.writeUInt32(((uint)(szBillno_countSum)), szBillno_lenIndex);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			ret = destBuf.writeInt32(this.iBalance);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			// Uses the same reserve-then-write-back scheme as szBillno.
			int szMsg_lenIndex = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			int szMsgCountSum = destBuf.getUsedSize();
			int szMsg_actLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMsg);
			if ((szMsg_actLen >= 256)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(this.szMsg, szMsg_actLen);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			ret = destBuf.writeUInt8(((byte)(0)));
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			int szMsg_countSum = (destBuf.getUsedSize() - szMsgCountSum);
			ret = destBuf.writeUInt32(((uint)(szMsg_countSum)), szMsg_lenIndex);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// usedSize is set from the read buffer even when unpacking fails, so it shows how far
		/// reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0) || (CURRVERSION < cutVer))) {
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref this.iRet);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			uint szBillno_lenIndex;
			szBillno_lenIndex = 0;
			// Reads the length prefix written by pack, which includes the terminating zero.
			ret = srcBuf.readUInt32(ref szBillno_lenIndex);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			// These three checks limit the length to between 1 and the smaller of the bytes left
			// and the array length before any copy, so readCString here gets neither a zero length
			// nor one larger than szBillno.
			if (((szBillno_lenIndex > srcBuf.getLeftSize()))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (((szBillno_lenIndex > this.szBillno.GetLength(0)))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ((1 > szBillno_lenIndex)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref this.szBillno, ((int)(szBillno_lenIndex)));
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			// Two checks must both pass: the last byte read must be zero, and cstrlen plus 1 must
			// equal the prefix. Together they reject interior zeros. A prefix of 3 with 'A',0,0
			// gives 1+1=2, which is not 3, so it fails. 'A','B',0 gives 3 and passes.
			if ((this.szBillno[(szBillno_lenIndex - 1)] != 0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szBillnoCountSum = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBillno) + 1);
			if ((szBillno_lenIndex != szBillnoCountSum)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref this.iBalance);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			uint szMsg_lenIndex;
			szMsg_lenIndex = 0;
			ret = srcBuf.readUInt32(ref szMsg_lenIndex);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			// Same bounds, terminator and length-match checks as for szBillno.
			if (((szMsg_lenIndex > srcBuf.getLeftSize()))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (((szMsg_lenIndex > this.szMsg.GetLength(0)))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ((1 > szMsg_lenIndex)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref this.szMsg, ((int)(szMsg_lenIndex)));
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			if ((this.szMsg[(szMsg_lenIndex - 1)] != 0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szMsgCountSum = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMsg) + 1);
			if ((szMsg_lenIndex != szMsgCountSum)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return ret;
		}
		/// <summary>
		/// Same parameter checks as unpack. usedSize is assigned whatever the result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads a fixed layout instead of the prefixed one. It passes a fixed size of 256 for each
		/// string rather than reading a length prefix, and it does no terminator or length-match
		/// checks. disableEndian is called on the caller's buffer before any field is read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0) || (CURRVERSION < cutVer))) {
				cutVer = CURRVERSION;
			}
			if ((BASEVERSION > cutVer)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref this.iRet);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			uint szBillno_size;
			szBillno_size = 256;
			ret = srcBuf.readCString(ref this.szBillno, ((int)(szBillno_size)));
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iBalance);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			uint szMsg_size;
			szMsg_size = 256;
			ret = srcBuf.readCString(ref this.szMsg, ((int)(szMsg_size)));
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when an inner
		/// print fails, so the caller may receive partial output.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref vbuf, indent, separator);
			buffer = vbuf.getVisualBuf();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the fields in declaration order under bracketed labels, with the integers
			// formatted as {0:d}. The first failing print stops the rest.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", new object[] {
						this.iRet});
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBillno]", this.szBillno);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBalance]", "{0:d}", new object[] {
						this.iBalance});
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMsg]", this.szMsg);
			if ((ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Only checks size against the array and hands off. The inner overload always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never assigned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret_size = getSizeInfo(buf, ref sizeInfo);
			return ret_size;
		}
		/// <summary>
		/// Ignores both srcBuf and sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
