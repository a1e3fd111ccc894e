/*
 * Two fixed record types for a count-based shop are converted between objects and TDR byte
 * buffers. Each class has a byte-array overload for pack, unpack, load and getSizeInfo that checks
 * the caller's array, wraps it in a TdrReadBuf or TdrWriteBuf, and calls the stream overload that
 * does the field-by-field work. DT_CNTSHOP_DATA_BLOB holds a length-prefixed run of up to 0x120
 * signed bytes. DT_CNTSHOP_DATA holds a UInt64 followed by an Int32. Both share the same cutVer
 * normalisation and stop at the first non-success TdrError code.
 */
namespace PKGMETA {
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// The Int32 length iLen says how many leading entries of szData are meaningful. pack, unpack
    /// and visualize require iLen to be between 0 and 0x120 (288).
    /// </summary>
    public class DT_CNTSHOP_DATA_BLOB : tsf4g_csharp_interface {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every accepted cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public System.Int32 iLen;
        public System.SByte[] szData;
        public DT_CNTSHOP_DATA_BLOB() {
            // The array is sized to the maximum count up front. unpack and load then fill it in
            // place and never resize it.
            this.szData = new System.SByte[0x120];
        }

        /// <summary>
        /// Has no fields to initialise and always reports success.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }

        /// <summary>
        /// The call is rejected when the array is null or empty, or when size is larger than the
        /// array. usedSize and the caller's buffer reference are updated only when packing
        /// succeeds, so they keep their old values on any error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION. For example, a
            // cutVer of 5 becomes 1 and a cutVer of 0 becomes 1.
            if ((((0 == cutVer)
                        || (CURRVERSION < cutVer)) || false)) {
                cutVer = CURRVERSION;
            }
            // With both version constants at 1, this check cannot fail after the normalisation
            // above. It only matters if BASEVERSION is raised.
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The wire form is a 4-byte length followed by iLen single bytes. For example, iLen 3
            // packs to 7 bytes.
            iRet = destBuf.writeInt32(this.iLen);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The length is range-checked before any szData entry is touched, so a bad iLen cannot
            // index past the 288-slot array.
            if ((this.iLen < 0)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((this.iLen > 0x120)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int index = 0;
            for (
            ; (index < this.iLen); 
            index = (index + 1)) {
                iRet = destBuf.writeInt8(this.szData[index]);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, so it reports how far the reader
        /// got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((0 == cutVer)
                        || (CURRVERSION < cutVer)) || false)) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The length is read into the field before validation. On a range error, iLen keeps
            // the out-of-range value that was read.
            iRet = srcBuf.readInt32(ref this.iLen);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if ((this.iLen < 0)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((this.iLen > 0x120)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iLen slots are overwritten. Slots from iLen up to 287 keep whatever
            // an earlier unpack or load left there.
            int index = 0;
            for (
            ; (index < this.iLen); 
            index = (index + 1)) {
                iRet = srcBuf.readInt8(ref this.szData[index]);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// load differs from unpack in three ways. It first calls disableEndian on the reader. It
        /// does not range-check iLen. It always reads all 0x120 bytes, so it consumes a fixed 4 +
        /// 288 = 292 bytes whatever the length says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((0 == cutVer)
                        || (CURRVERSION < cutVer)) || false)) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iLen);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            int index = 0;
            // The loop is bounded by the array size rather than iLen. This keeps the read inside
            // szData even if the loaded length is negative or too large.
            for (
            ; (index < 0x120); 
            index = (index + 1)) {
                iRet = srcBuf.readInt8(ref this.szData[index]);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf. The caller's string is replaced with whatever text
        /// was produced, even if an error stopped rendering partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // iLen is printed before it is validated. A bad length therefore still appears in the
            // output before the error code is returned.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLen]", "{0:d}", this.iLen);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if ((this.iLen < 0)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((this.iLen > 0x120)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // printArray writes the array label and count. Each byte is then appended as a
            // two-digit hex value, so a byte of 10 prints as 0x0a, and the separator ends the
            // line.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szData]", this.iLen);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            int index = 0;
            for (
            ; (index < this.iLen); 
            index = (index + 1)) {
                iRet = destBuf.sprintf("0x{0:x2}", this.szData[index]);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The array is checked for being empty or shorter than size. The result is then whatever
        /// the stream overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Size information is not defined for this type. Every call therefore reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// The record has no variable-length part. It always packs to 8 bytes for ullUpdateTime
    /// followed by 4 bytes for iCnt, 12 bytes in total.
    /// </summary>
    public class DT_CNTSHOP_DATA : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public System.UInt64 ullUpdateTime;
        public System.Int32 iCnt;
        public DT_CNTSHOP_DATA() {
        }

        public TdrError.ErrorType construct() {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }

        /// <summary>
        /// This applies the same array checks as the blob class. usedSize and the buffer reference
        /// are written back only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// The same cutVer normalisation is used, so 0 or any value above 1 is packed as version 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((0 == cutVer)
                        || (CURRVERSION < cutVer)) || false)) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order on the wire must match unpack and load: the 64-bit value first, then the
            // 32-bit count.
            iRet = destBuf.writeUInt64(this.ullUpdateTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is always assigned from the reader, including after a failed read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((0 == cutVer)
                        || (CURRVERSION < cutVer)) || false)) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // If reading ullUpdateTime fails, iCnt is left as it was, because the method returns
            // before reading it.
            iRet = srcBuf.readUInt64(ref this.ullUpdateTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// This reads the same 12 bytes as unpack. The only difference is that disableEndian is
        /// called on the reader first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((0 == cutVer)
                        || (CURRVERSION < cutVer)) || false)) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt64(ref this.ullUpdateTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Both fields are printed in decimal with the {0:d} format. Output stops at the first
        /// formatting error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUpdateTime]", "{0:d}", this.ullUpdateTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", this.iCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The array length is checked against size before wrapping it in a reader whose contents
        /// are never examined.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// This type also has no size information, so the same error code is always returned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
