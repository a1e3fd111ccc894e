/*
 * Converts a record of three integers, dwType, dwSeq and iId, to and from TDR byte buffers, and
 * renders it as indented text. Each byte-array overload checks the array and size, wraps them in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload that does the field work. pack,
 * unpack and load clamp the cut version the same way, then move the fields in one fixed order and
 * stop at the first non-success code. The only state is the three public fields: pack and
 * visualize read them, and unpack and load overwrite them.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    public class DT_BUY_ITEM_PAIR : tsf4g_csharp_interface
    {
        public DT_BUY_ITEM_PAIR(){
        }
        /// <summary>
        /// Both versions are 1, so every cutVer ends up as 1 after the clamp below: 0 becomes 1, 1
        /// stays 1, and 7 becomes 1. The too-small check in pack, unpack and load therefore passes
        /// for any input.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array; a size of 0 with a
        /// non-empty array passes. On success, buffer is replaced by the write buffer's begin
        /// pointer and usedSize by its used size. On failure, both are left as the caller passed
        /// them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // This order is the wire layout, and unpack and load read dwType, dwSeq, iId in the
            // same sequence. A field added or moved must change all three methods together, or
            // values land in the wrong fields.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwType))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwSeq))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeInt32(iId))) {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, this sets usedSize even when reading fails, so on an error it holds the
            // read buffer's used size at the point where reading stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwType))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwSeq))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readInt32(ref iId))) {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // This call is the only difference from unpack and comes before any read, so all three
            // fields are read with the buffer's endian handling disabled.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwType))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwSeq))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readInt32(ref iId))) {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives whatever text was produced, even when an error code is returned.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Fields print in declaration order, each with its bracketed name and decimal format;
            // the first failed print stops the rest.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq))) {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", iId))) {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves
            // sizeInfo as passed. The byte-array overload only adds its length checks before
            // reaching here.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public UInt32 dwType;
        public UInt32 dwSeq;
        public Int32 iId;
    };
}
