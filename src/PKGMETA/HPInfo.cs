/*
 * Holds a record of six numeric fields and converts it to and from a versioned binary layout, and
 * can also print it as text. pack writes the fields in declaration order, skipping bRecvNum and
 * ullRecvTime when the cut version is below 2, and then overwrites the leading 16-bit slot with
 * that cut version. unpack and load read that leading value back as the version, reject anything
 * outside 1 to 2, and zero the later fields for version 1 data. load differs from unpack only by
 * turning off the buffer's endian handling first. The byte-array overloads wrap the array in a
 * read or write buffer and delegate to the buffer overloads.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class HPInfo : tsf4g_csharp_interface
	{
		public HPInfo() {
		}
		public ushort wVersion;
		public uint dwHPValue;
		public uint dwRecoverTimePoint;
		public uint dwDelTime;
		public byte bRecvNum;
		public ulong ullRecvTime;
		/// <summary>
		/// unpack and load accept only versions from BASEVERSION (1) to CURRVERSION (2) inclusive.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 2;
		/// <summary>
		/// Each VERSION_ constant is the first version whose layout includes that field, so both
		/// fields appear only at version 2.
		/// </summary>
		public static readonly uint VERSION_bRecvNum = 2;
		public static readonly uint VERSION_ullRecvTime = 2;
		/// <summary>
		/// Resets every field to its default, with wVersion set to 1, and always returns
		/// TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			wVersion = 1;
			dwHPValue = 0;
			dwRecoverTimePoint = 0;
			dwDelTime = 0;
			bRecvNum = 0;
			ullRecvTime = 0;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before writing anything.
		/// buffer and usedSize are updated only on success, so on failure usedSize keeps its prior
		/// value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf;
			destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0, or one above CURRVERSION, is clamped to CURRVERSION. For
			// example, 5 becomes 2, so callers can pass 0 to get the newest layout.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}
			// Remembers where this record starts so the version slot can be rewritten after all
			// fields are written.
			int tmpUsedSize = destBuf.getUsedSize();
			iRet = destBuf.writeUInt16(wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwHPValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwRecoverTimePoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwDelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// At cut version 2 the record takes 2+4+4+4+1+8 = 23 bytes. At cut version 1 both
			// optional fields are left out, giving 14 bytes.
			if (VERSION_bRecvNum <= cutVer) {
				iRet = destBuf.writeUInt8(bRecvNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			if (VERSION_ullRecvTime <= cutVer) {
				iRet = destBuf.writeUInt64(ullRecvTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			// Overwrites the two bytes written for wVersion with the cut version, so a reader can
			// tell which optional fields follow; the wire carries the cut version here, not the
			// field's own value.
			iRet = destBuf.writeUInt16((ushort)cutVer, tmpUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf;
			srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how far reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			ushort tmpVer = 0;
			// Reads the leading version value at the current offset; the caller's cutVer is
			// ignored and replaced by this value below.
			iRet = srcBuf.readUInt16(ref tmpVer, srcBuf.getUsedSize());
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Only versions 1 and 2 are accepted, so a value of 0 or 3 fails here before any field
			// is read.
			if (((BASEVERSION > tmpVer) || (CURRVERSION < tmpVer))) {
				return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}
			if (BASEVERSION > tmpVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}
			cutVer = tmpVer;
			iRet = srcBuf.readUInt16(ref wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwHPValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwRecoverTimePoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwDelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Version 1 data has no bRecvNum, so the field is zeroed rather than left holding an
			// earlier value; the check that follows then sees the unchanged success code.
			if (VERSION_bRecvNum <= cutVer) {
				iRet = srcBuf.readUInt8(ref bRecvNum);
			}
			else {
				bRecvNum = 0;
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The same rule applies to ullRecvTime: it is read only from version 2 data and is
			// otherwise reset to 0.
			if (VERSION_ullRecvTime <= cutVer) {
				iRet = srcBuf.readUInt64(ref ullRecvTime);
			}
			else {
				ullRecvTime = 0;
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf;
			srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Switching off endian handling before the first read is the only step that separates
			// load from unpack; the rest of the parsing is identical.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			ushort tmpVer = 0;
			iRet = srcBuf.readUInt16(ref tmpVer, srcBuf.getUsedSize());
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (((BASEVERSION > tmpVer) || (CURRVERSION < tmpVer))) {
				return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}
			if (BASEVERSION > tmpVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}
			cutVer = tmpVer;
			iRet = srcBuf.readUInt16(ref wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwHPValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwRecoverTimePoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwDelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (VERSION_bRecvNum <= cutVer) {
				iRet = srcBuf.readUInt8(ref bRecvNum);
			}
			else {
				bRecvNum = 0;
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (VERSION_ullRecvTime <= cutVer) {
				iRet = srcBuf.readUInt64(ref ullRecvTime);
			}
			else {
				ullRecvTime = 0;
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf;
			destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text collected so far is copied out even when a field fails to print.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHPValue]", "{0:d}", dwHPValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRecoverTimePoint]", "{0:d}", dwRecoverTimePoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDelTime]", "{0:d}", dwDelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// bRecvNum is printed as two hex digits, so 10 shows as 0x0a; all other fields print
			// in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecvNum]", "0x{0:x2}", bRecvNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRecvTime]", "{0:d}", ullRecvTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			// Checks only that the array is non-empty and that size fits within it; the result
			// then comes from the buffer overload.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf;
			srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			// No size field is defined for this record, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
