/*
 * Defines four task-related message structures that turn their public fields into bytes and back
 * through the tsf4g_tdr_csharp buffer classes. Each class has the same shape. Byte-array overloads
 * of pack, unpack and load check the array and size, wrap them in a TdrWriteBuf or TdrReadBuf, and
 * hand off to an overload that takes the buffer object, so a caller can also pass one buffer
 * through several structures itself. Fields are written and read one at a time in declaration
 * order, and the first error code from the buffer stops the method and is returned unchanged.
 * Version handling only clamps the cutVer argument against BASEVERSION and CURRVERSION; nothing
 * about the version is written to the buffer.
 */
namespace PKGMETA {
    /// <summary>
    /// Request carrying dwType and iMapIndex. Its packed form is the uint dwType followed by the
    /// int iMapIndex, with no header, length or version written around them.
    /// </summary>
    public class CS_PKG_TASK_LIST_REQ : tsf4g_csharp_interface 
    {
        /// <summary>
        /// Read first by unpack and load and assigned directly. If reading iMapIndex then fails,
        /// dwType already holds the new value while iMapIndex keeps its old one.
        /// </summary>
        public uint dwType;
        public int iMapIndex;

        /// <summary>
        /// Both fields start at the C# default of zero. Nothing else is set up here or in
        /// construct.
        /// </summary>
        public CS_PKG_TASK_LIST_REQ()
        {
        }
        /// <summary>
        /// Both constants are 1, so the clamp in pack, unpack and load turns every cutVer into 1: 0
        /// becomes 1, 5 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Returns success without touching any field. A reused instance keeps its previous values
        /// rather than going back to zero.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array (for example, a 4-byte
        /// array with size 8), before any write is attempted.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 ||  size > buffer.GetLength(0) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            // The write buffer is built from the caller's array and the size argument, not the
            // array length, so size is what the caller declares as usable room.
            tsf4g_tdr_csharp.TdrWriteBuf whost = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref whost,cutVer);
            // usedSize is assigned only on success. After any error it still holds whatever the
            // caller passed in.
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
                buffer = whost.getBeginPtr();
                usedSize = whost.getUsedSize();
            }
            return terr;
        }
        /// <summary>
        /// Buffer-object overload. The wrapper above uses it, and so can callers that pack several
        /// structures into the same TdrWriteBuf one after another.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "use the newest version". Any value above CURRVERSION is capped
            // to it rather than rejected.
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            // This fires only when a caller asks for a version from 1 up to below BASEVERSION,
            // which can't happen while both constants are 1.
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Write order sets the layout: dwType, then iMapIndex. unpack and load read in the
            // same order, so changing the order here alone would swap the values on the reading
            // side.
            ret = destBuf.writeUInt32(dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // If this write fails, dwType has already gone into the buffer, so the error comes
            // back after a partial write.
            ret = destBuf.writeInt32(iMapIndex);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

           return ret;
        }
        
        /// <summary>
        /// Same checks as pack. usedSize is set here whether or not the read succeeded, so it
        /// reports what the read buffer counted as used, even after a failure part-way.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads straight into this instance's fields. No temporary copy is kept, so a failure can
        /// leave the object partly updated.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads mirror pack's write order. There is no header, so the reader must already know
            // that this structure comes next in the bytes.
            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iMapIndex);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Same argument checks and usedSize reporting as unpack. It differs only in the
        /// buffer-object overload it calls.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's read buffer before the version check, so it
            // runs even when load then returns TDR_ERR_CUTVER_TOO_SMALL. Apart from this call,
            // load reads exactly what unpack reads, in the same order.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iMapIndex);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Builds the text in a new TdrVisualBuf and copies it into buffer even when an error is
        /// returned. A failed call therefore still hands back the entries printed before the
        /// failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf jhost = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref jhost, indent, separator);
            buffer = jhost.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints each field with the given indent and separator. The first error from
        /// printVariable stops output and is returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The bracketed label is what appears in the text, and the {0:d} format prints the
            // value as a decimal integer.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapIndex]", "{0:d}", iMapIndex);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }
        
        /// <summary>
        /// Checks the array and size the way the other wrappers do and wraps them in a read buffer,
        /// but the result comes entirely from the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and never writes sizeInfo, so a
        /// caller can't learn a record length from the bytes through this structure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Request naming one task: dwType and dwTaskId, both unsigned, packed in that order with
    /// nothing else around them.
    /// </summary>
    public class CS_PKG_TASK_CHECK_REQ : tsf4g_csharp_interface 
    {
        /// <summary>
        /// Written, read and printed before dwTaskId. A failed read of dwTaskId leaves this field
        /// already replaced.
        /// </summary>
        public uint dwType;
        public uint dwTaskId;

        /// <summary>
        /// Fields start at zero, and construct below leaves them as they are.
        /// </summary>
        public CS_PKG_TASK_CHECK_REQ()
        {
        }
        /// <summary>
        /// Both constants are 1, so the clamp maps cutVer 0 or anything above 1 to 1, and the
        /// too-small check can't trigger.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond its length. usedSize changes only when
        /// packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 ||  size > buffer.GetLength(0) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrWriteBuf whost = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref whost,cutVer);
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
                buffer = whost.getBeginPtr();
                usedSize = whost.getUsedSize();
            }
            return terr;
        }
        /// <summary>
        /// Writes dwType, then dwTaskId, through the caller's write buffer. The two-field layout
        /// must match what unpack and load read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Out-of-range requests are capped, not refused: cutVer 0 or 7 both pack as version 1.
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt32(dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // On failure here, dwType is already in the buffer and the error is returned as-is.
            ret = destBuf.writeUInt32(dwTaskId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

           return ret;
        }
        
        /// <summary>
        /// usedSize is copied from the read buffer on success and failure alike.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Overwrites dwType and dwTaskId on this instance in pack's order. A failure on the second
        /// field keeps the new dwType and the old dwTaskId.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwTaskId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Byte-array form of load, with the same checks and usedSize handling as unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called first on the given read buffer, before the version clamp. It is the one step
            // that load has and unpack lacks.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwTaskId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// The returned string is filled even if printing stopped early on an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf jhost = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref jhost, indent, separator);
            buffer = jhost.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints dwType, then dwTaskId, stopping at the first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskId]", "{0:d}", dwTaskId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }
        
        /// <summary>
        /// Only the length checks run here. The answer comes from the overload below, which ignores
        /// the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Fixed result: no size information is available, and sizeInfo is left unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Response with four fields packed in the order iRet, dwType, dwCurGold, dwCurHP. iRet is
    /// signed and the other three are unsigned.
    /// </summary>
    public class SC_PKG_TASK_CHECK_RSP : tsf4g_csharp_interface 
    {
        /// <summary>
        /// The only signed field. It goes through writeInt32 and readInt32 while the rest use the
        /// unsigned calls, so each field's read call must stay matched to its write call.
        /// </summary>
        public int iRet;
        public uint dwType;
        public uint dwCurGold;
        public uint dwCurHP;

        public SC_PKG_TASK_CHECK_RSP()
        {
        }
        /// <summary>
        /// As in the other classes, both constants are 1, so every cutVer ends up as 1 after
        /// clamping.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Wrapper with the usual checks. usedSize is only set when all four fields were written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 ||  size > buffer.GetLength(0) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrWriteBuf whost = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref whost,cutVer);
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
                buffer = whost.getBeginPtr();
                usedSize = whost.getUsedSize();
            }
            return terr;
        }
        /// <summary>
        /// Writes the four fields in declaration order. Adding or reordering a field here also
        /// requires the same change in unpack and load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write returns at once on failure. For example, if dwCurGold fails, iRet and
            // dwType are already in the buffer and dwCurHP is never written.
            ret = destBuf.writeInt32(iRet);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwCurGold);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwCurHP);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

           return ret;
        }
        
        /// <summary>
        /// Reports usedSize from the read buffer even when one of the four reads failed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the four fields in pack's order straight into this instance.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failure at any later read leaves the earlier fields updated. If dwCurHP fails,
            // iRet, dwType and dwCurGold already hold the new values.
            ret = srcBuf.readInt32(ref iRet);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwCurGold);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwCurHP);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Same checks as unpack before building the read buffer for the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Same reads as unpack, preceded by the disableEndian call on the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before the version clamp, so it takes effect even on the early return.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref iRet);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwCurGold);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwCurHP);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Copies whatever text was produced, whether or not an error occurred.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf jhost = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref jhost, indent, separator);
            buffer = jhost.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints iRet, dwType, dwCurGold and dwCurHP in that order. Each is labelled with its
        /// bracketed name and formatted in decimal.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A failure on the last field still leaves the first three entries in the visual
            // buffer.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurHP]", "{0:d}", dwCurHP);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }
        
        /// <summary>
        /// Validates the array and size, then defers to the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Never computes a size. Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
        /// sizeInfo untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Request with a single unsigned dwType. Its packed form is that one value and nothing more.
    /// </summary>
    public class CS_PKG_TASK_ACTIVITY_UPDATE_REQ : tsf4g_csharp_interface 
    {
        public uint dwType;

        public CS_PKG_TASK_ACTIVITY_UPDATE_REQ()
        {
        }
        /// <summary>
        /// Both constants are 1, so cutVer 0 or any value above 1 becomes 1 after the clamp.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Usual argument checks. usedSize is only set after the single write succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 ||  size > buffer.GetLength(0) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrWriteBuf whost = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref whost,cutVer);
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
                buffer = whost.getBeginPtr();
                usedSize = whost.getUsedSize();
            }
            return terr;
        }
        /// <summary>
        /// One write makes up the whole layout, so unpack and load read exactly one unsigned value
        /// back.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt32(dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

           return ret;
        }
        
        /// <summary>
        /// usedSize is filled in from the read buffer even when reading dwType fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the single field. On failure, dwType may keep its previous value and the error is
        /// returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Byte-array form of load, checked and reported the same way as unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf rhost = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref rhost, cutVer);
            usedSize = rhost.getUsedSize();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // As in the other classes, this call comes before the version check and is the only
            // difference from unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == (uint)0 || cutVer > CURRVERSION)
            {
                cutVer=CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Returns the produced text even when printing failed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf jhost = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref jhost, indent, separator);
            buffer = jhost.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the single dwType entry with the given indent and separator.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }
        
        /// <summary>
        /// Length checks only. The overload below decides the result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Fixed result for this structure: no size information, and sizeInfo is not assigned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
