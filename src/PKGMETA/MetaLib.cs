/*
 * Defines four message records that convert between public fields and a binary buffer using the
 * tsf4g_tdr_csharp reader and writer types, and that can also produce a text dump. In every class,
 * the byte-array overloads of pack, unpack, load and getSizeInfo check the array and size, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overload. The buffer overload
 * normalises the cut version, then writes or reads fields in declaration order and stops at the
 * first code other than TDR_NO_ERROR. The bytes carry no field tags, so the field order in pack
 * must match unpack and load exactly. CS_PKG_UP_ORDER_REQ also holds a fixed pool of 250 DT_ITEM
 * records and calls their own pack, unpack, load and visualize for each entry.
 */
namespace PKGMETA {
    //CS_PKG_TUTORIAL_FINISHED_REQ
    public class CS_PKG_TUTORIAL_FINISHED_REQ : tsf4g_csharp_interface {
        public uint dwId;
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both are
        /// 1, so every incoming cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        /// <summary>
        /// Leaves dwId at its default of 0. construct below changes nothing either, so a fresh
        /// instance packs as four zero bytes.
        /// </summary>
        public CS_PKG_TUTORIAL_FINISHED_REQ() {
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any writing. size
        /// is the writable limit handed to TdrWriteBuf and may be smaller than the array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret) {
                // buffer and usedSize are assigned only when packing succeeds. After a failure,
                // the caller's array reference and usedSize keep the values they had before the
                // call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret; 
        }
        /// <summary>
        /// Normalises cutVer first: 0, or anything above CURRVERSION, becomes CURRVERSION. Example:
        /// cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1. While BASEVERSION is also
        /// 1, the too-small branch below cannot be reached.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The writer's result code is returned unchanged, so a failed write reaches the
            // byte-array wrapper as a failure.
            ret = destBuf.writeUInt32(dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }
        

        /// <summary>
        /// Unlike pack, usedSize is assigned whether or not decoding succeeded. After a failure it
        /// holds the reader's used size at the point where decoding stopped.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize(); 
            return ret; 
        }

        /// <summary>
        /// Reads fields in the same order pack writes them. It does not call disableEndian, which
        /// is the only difference from load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Same argument checks and usedSize reporting as unpack, but delegates to load, whose
        /// reader has disableEndian applied.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Calls disableEndian on the reader before anything else. Because srcBuf is passed by ref,
        /// the change stays on the caller's reader after return, even when the version check then
        /// fails. Otherwise it reads the same 4 bytes as unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies its contents into buffer even when a
        /// print step failed, so a failure can leave partial text.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator); 
            buffer = visualBuf.getVisualBuf(); 
            return ret; 
        }

        /// <summary>
        /// Appends one entry per field through TdrBufUtil.printVariable, labelled with the field
        /// name in brackets and formatted as a decimal with {0:d}.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Checks that the array is non-empty and holds at least size bytes, then wraps it and
        /// returns whatever the buffer overload returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo. Callers cannot
        /// use it to learn a record's length from a buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }//end of public class CS_PKG_TUTORIAL_FINISHED_REQ : tsf4g_csharp_interface

    //CS_PKG_TUTORIAL_CHECK_REQ
    public class CS_PKG_TUTORIAL_CHECK_REQ : tsf4g_csharp_interface {
        public uint dwId;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        public CS_PKG_TUTORIAL_CHECK_REQ() {
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret) {
                buffer = destBuf.getBeginPtr();
                // On success, the reported usedSize covers just the single 4-byte field.
                usedSize = destBuf.getUsedSize();
            }
            return ret; 
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeUInt32(dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }
        

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer); 
            // As in the other unpack wrappers, this is assigned even when decoding failed.
            usedSize = srcBuf.getUsedSize(); 
            return ret; 
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // disableEndian is applied before the version check, so the caller's reader keeps that
            // setting whatever this method returns.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator); 
            buffer = visualBuf.getVisualBuf(); 
            return ret; 
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            // No size information is provided; sizeInfo is left as the caller passed it.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }//end of public class CS_PKG_TUTORIAL_CHECK_REQ : tsf4g_csharp_interface

    //SC_PKG_TUTORIAL_CHECK_RSP
    public class SC_PKG_TUTORIAL_CHECK_RSP : tsf4g_csharp_interface {
        public uint dwId;
        /// <summary>
        /// Signed field written and read with writeInt32 and readInt32, so negative values
        /// round-trip. visualize prints it with {0:d}, so -1 shows as -1.
        /// </summary>
        public int iRet;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        public SC_PKG_TUTORIAL_CHECK_RSP() {
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret; 
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeUInt32(dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // Written only after dwId succeeded. If this write fails, the byte-array pack wrapper
            // leaves the caller's usedSize unchanged even though dwId went through.
            ret = destBuf.writeInt32(iRet);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }
        

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize(); 
            return ret; 
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // If reading iRet fails, dwId already holds the newly decoded value while iRet keeps
            // its previous value. The object is left half updated on error.
            ret = srcBuf.readInt32(ref iRet);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // As in the other load methods, disableEndian is set first; the two fields are then
            // read in pack order.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = srcBuf.readInt32(ref iRet);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator); 
            buffer = visualBuf.getVisualBuf(); 
            return ret; 
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // Printing stops at the first failed field, so if printing dwId fails, iRet is never
            // printed.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }//end of public class SC_PKG_TUTORIAL_CHECK_RSP : tsf4g_csharp_interface


    //CS_PKG_UP_ORDER_REQ
    public class CS_PKG_UP_ORDER_REQ : tsf4g_csharp_interface {
        public uint dwGrowthType;
        public uint dwID;
        public uint dwSeq;
        /// <summary>
        /// Number of astItems entries in use. pack, unpack and visualize reject values above 250
        /// with TDR_ERR_REFER_SURPASS_COUNT; load does not check it.
        /// </summary>
        public uint dwItemCount;
        /// <summary>
        /// Filled in the constructor with 250 DT_ITEM objects that are reused across decodes.
        /// Entries at or beyond dwItemCount are not reset by unpack and keep their earlier
        /// contents.
        /// </summary>
        public DT_ITEM[] astItems;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        public CS_PKG_UP_ORDER_REQ() {
            // Allocating every slot up front lets pack, unpack and load call into astItems[i]
            // without null checks. An entry replaced with null would make those calls throw.
            this.astItems = new DT_ITEM[250];
            for (int i=0; i<250; ++i) {
                this.astItems[i] = new DT_ITEM();
            }
        }

        /// <summary>
        /// Resets neither the header fields nor the items; reusing an instance needs explicit
        /// assignment of every field to be sent.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret; 
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The header is written in the fixed order dwGrowthType, dwID, dwSeq, dwItemCount, 16
            // bytes in all, before any item.
            ret = destBuf.writeUInt32(dwGrowthType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = destBuf.writeUInt32(dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = destBuf.writeUInt32(dwSeq);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = destBuf.writeUInt32(dwItemCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // The range check comes after dwItemCount is written, so on rejection the count is
            // already in destBuf and no item is written. Example: dwItemCount 251 returns
            // TDR_ERR_REFER_SURPASS_COUNT, while dwItemCount 250 packs every slot.
            if (250 < dwItemCount) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            } 
            // Only entries 0 to dwItemCount-1 are packed, each with the same normalised cutVer.
            // With dwItemCount 3, the output is the 16-byte header followed by astItems[0], [1]
            // and [2] in that order. With 0, only the header is written.
            for (int i=0; i<dwItemCount; ++i) {
                ret = this.astItems[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }
            return ret;
        }
        

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize(); 
            return ret; 
        }

        /// <summary>
        /// Mirrors pack: the same four header reads in the same order, then the same count limit,
        /// then only the entries in use.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwGrowthType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwSeq);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // dwItemCount is stored into the field before it is range-checked. After a rejected
            // count, the object still holds the out-of-range value.
            ret = srcBuf.readUInt32(ref dwItemCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // Rejecting counts above 250 here keeps the loop below inside astItems. For example, a
            // count of 300 returns before any item is read.
            if (250 < dwItemCount) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            } 
            // Each entry decodes in place into its existing DT_ITEM object. A failure midway
            // leaves earlier entries updated and later ones untouched.
            for (int i=0; i<dwItemCount; ++i) {
                ret = this.astItems[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// disableEndian is set on the reader before the header. The same reader is then passed
        /// into every DT_ITEM load, so the setting is in force for all 250 entries.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (CURRVERSION < cutVer || 0 == cutVer) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt32(ref dwGrowthType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwSeq);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // No range check follows this read. The loop below does not use dwItemCount, so any
            // value is accepted and kept.
            ret = srcBuf.readUInt32(ref dwItemCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // All 250 slots are loaded in order whatever dwItemCount says, so the input must hold
            // 250 DT_ITEM records after the 16-byte header.
            for (int i=0; i<250; ++i) {
                ret = this.astItems[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator); 
            buffer = visualBuf.getVisualBuf(); 
            return ret; 
        }

        /// <summary>
        /// Prints the four header fields, then an index label and a nested dump for each entry in
        /// use, stopping at the first failed print.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGrowthType]", "{0:d}", dwGrowthType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCount]", "{0:d}", dwItemCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // An out-of-range count is reported after the four header fields have been printed, so
            // the text holds the header but no items.
            if (250 < dwItemCount) { 
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            } 
            for (int i=0; i<dwItemCount; ++i) {
                // Skips slots a caller has set to null; slots created by the constructor are never
                // null. Each printed entry gets a "[astItems]" label carrying its index i before
                // its nested fields.
                if (null == this.astItems[i]) {
                    continue;
                }                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // A negative indent is passed to the entry unchanged. Zero or more is increased by
                // one, so each item's fields print one level deeper than its index label.
                if (0 > indent) {
                    ret = this.astItems[i].visualize(ref destBuf, indent, separator);
                } else {
                    ret = this.astItems[i].visualize(ref destBuf, indent+1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// As in the other records, no size information is provided, even though this record's
        /// packed length depends on dwItemCount.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }//end of public class CS_PKG_UP_ORDER_REQ : tsf4g_csharp_interface


} // end of namespace PKGMETA
