/*
 * Declares three record types that convert between object fields and byte buffers through the
 * tsf4g_tdr_csharp library: one random-task condition node, a condition set that holds up to three
 * nodes, and a pair of fixed 256-byte strings. Each type offers the same group of calls. pack and
 * unpack write and read a compact form in which a count or length prefix limits what is stored.
 * load reads a fixed-size layout. visualize renders the fields as text, and getSizeInfo reports an
 * error. Every byte[] overload checks the array, wraps it in a library buffer and delegates to the
 * buffer overload, which writes or reads fields in declaration order and stops at the first error.
 * The set type calls each node's matching method on the same shared buffer, so the node bytes
 * follow its own header in one stream.
 */
namespace PKGMETA
{
    ///
    ///  任务随机表格条件结构
    ///
    public class DT_RAND_TASK_SUB_COND_NODE : tsf4g_csharp_interface
    {
        ///
        /// 条件ID
        /// 
        public  uint             dwTypeID;
        ///
        /// 随机值下限
        /// 
        public  int              iLowerLimit;
        ///
        /// 随机值上限；
        /// 
        public  int              iUpperLimit;
        ///
        /// 有效步长
        /// 
        public  ushort           wStepLen;
        ///
        /// 该条件的结果值
        /// 
        public  int              iCondResult;
        
        /// <summary>
        /// Both versions are 1, so the cutVer normalization in pack, unpack and load turns every
        /// requested version into 1, and the too-small check after it never returns an error for
        /// this type.
        /// </summary>
        public static readonly  uint    BASEVERSION=   1;
        public static readonly  uint    CURRVERSION=   1;
    
        #region tsf4g_tdr_csharp接口函数
        
        /// <summary>
        /// Does no work and always reports success. The fields keep their C# default values, which
        /// are all zero here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 
        
            return terr;
        }
        
        /// <summary>
        /// Requires a non-null, non-empty array with size no larger than its length, so a size of 0
        /// passes this check. buffer and usedSize are updated only on success; on any error the
        /// caller's array reference and usedSize stay as they were, even if some bytes were already
        /// written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == terr)
            {
                // The caller's reference is replaced with whatever array the write buffer reports
                // as its start, so callers should use the returned reference rather than an
                // earlier copy.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return terr;
        }
        
        /// <summary>
        /// Writes five fields back to back with no tag or length: dwTypeID (4 bytes), iLowerLimit
        /// (4), iUpperLimit (4), wStepLen (2) and iCondResult (4), 18 bytes in all. unpack and load
        /// read them back in exactly this order, so reordering or retyping a field here must be
        /// matched in both.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0 means "current", and any value above CURRVERSION is clamped down to
            // it. For example, 0 becomes 1 and 5 becomes 1. The clamped value is what nested calls
            // receive.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            { // __PACK_META_dwTypeID__
                // The first write failure returns at once, so a short buffer can leave the earlier
                // fields written and the later ones missing.
                terr = destBuf.writeUInt32(this.dwTypeID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __PACK_META_iLowerLimit__
                terr = destBuf.writeInt32(this.iLowerLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __PACK_META_iUpperLimit__
                terr = destBuf.writeInt32(this.iUpperLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __PACK_META_wStepLen__
                terr = destBuf.writeUInt16(this.wStepLen);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __PACK_META_iCondResult__
                terr = destBuf.writeInt32(this.iCondResult);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
        
            return terr;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, usedSize is set even when unpacking fails, so it then shows how
        /// far reading got before the error. The fields read before the failure are already
        /// overwritten on this object.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        /// <summary>
        /// Reads the 18-byte layout that pack writes, in the same field order, directly into this
        /// object's fields. There is no range check between iLowerLimit and iUpperLimit, and no
        /// check on wStepLen; values are taken as stored.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            { // __UNPACK_META_dwTypeID__
            
                terr = srcBuf.readUInt32(ref this.dwTypeID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __UNPACK_META_iLowerLimit__
            
                terr = srcBuf.readInt32(ref this.iLowerLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __UNPACK_META_iUpperLimit__
            
                terr = srcBuf.readInt32(ref this.iUpperLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __UNPACK_META_wStepLen__
            
                terr = srcBuf.readUInt16(ref this.wStepLen);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __UNPACK_META_iCondResult__
            
                terr = srcBuf.readInt32(ref this.iCondResult);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
        
            return terr;
        }
        
        /// <summary>
        /// Same argument checks and usedSize handling as the unpack wrapper, but it delegates to
        /// the load path, which changes the endian setting of the read buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        /// <summary>
        /// Reads the same five fields in the same order as unpack. The only difference is that
        /// endian handling is switched off on the read buffer first.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called on the shared buffer passed by reference, so the setting stays in
            // effect for any reads the caller makes after this method returns.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            { // __LOAD_META_dwTypeID__
            
                terr = srcBuf.readUInt32(ref this.dwTypeID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __LOAD_META_iLowerLimit__
            
                terr = srcBuf.readInt32(ref this.iLowerLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __LOAD_META_iUpperLimit__
            
                terr = srcBuf.readInt32(ref this.iUpperLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __LOAD_META_wStepLen__
            
                terr = srcBuf.readUInt16(ref this.wStepLen);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __LOAD_META_iCondResult__
            
                terr = srcBuf.readInt32(ref this.iCondResult);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            return terr;
        }
        
        /// <summary>
        /// Builds a fresh text buffer on each call and returns its contents through buffer. The
        /// string is assigned even when rendering stops early on an error, in which case it holds
        /// the lines produced so far.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return terr;
        }
        
        /// <summary>
        /// Prints one entry per field in declaration order, each labeled with its bracketed field
        /// name and formatted as a decimal integer. indent and separator are passed to the library
        /// unchanged; nesting is handled by the caller.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTypeID]", "{0:d}", this.dwTypeID);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLowerLimit]", "{0:d}", this.iLowerLimit);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpperLimit]", "{0:d}", this.iUpperLimit);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStepLen]", "{0:d}", this.wStepLen);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCondResult]", "{0:d}", this.iCondResult);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            
            return terr;
        }
        
        /// <summary>
        /// Checks only that the array is non-empty and large enough for size; there is no null
        /// check here, unlike the pack, unpack and load wrappers. The result comes entirely from
        /// the buffer overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            
            return terr;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers get
        /// their input value back unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return terr;
        }
        
        #endregion
    }
    ///
    ///  随机任务条件信息
    ///
    public class DT_RAND_TASK_COND_INFO : tsf4g_csharp_interface
    {
        ///
        /// ID
        /// 
        public  uint             dwID;
        ///
        /// 随机值
        /// 
        public  ushort           wCondRandVal;
        ///
        /// 条件个数
        /// 
        public  uint             dwCondNum;
        ///
        /// 随机条件结点
        /// 
        public  DT_RAND_TASK_SUB_COND_NODE[]             astCondList;
        
        /// <summary>
        /// Allocates all three condition nodes up front. unpack and load write into these existing
        /// objects instead of creating new ones, and pack and visualize index into them, so the
        /// array must keep its length of 3 and non-null entries.
        /// </summary>
        public DT_RAND_TASK_COND_INFO()
        {
            astCondList = new DT_RAND_TASK_SUB_COND_NODE[3];
            for (int i = 0 ; i < 3; ++i)
            {
                astCondList[i] = new DT_RAND_TASK_SUB_COND_NODE();
            }
        }
        
        /// <summary>
        /// Both at 1, so cutVer is normalized to 1 and that value is passed on to every nested node
        /// call.
        /// </summary>
        public static readonly  uint    BASEVERSION=   1;
        public static readonly  uint    CURRVERSION=   1;
    
        #region tsf4g_tdr_csharp接口函数
        
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 
            
            return terr;
        }
        
        /// <summary>
        /// Same wrapper rules as the node type: array and size checks first, and buffer and
        /// usedSize updated only when the whole set, including its nodes, packs without error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == terr)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return terr;
        }
        
        /// <summary>
        /// Writes a 10-byte header (dwID 4, wCondRandVal 2, dwCondNum 4) followed by dwCondNum
        /// packed nodes of 18 bytes each. For example, dwCondNum = 2 gives 10 + 2 × 18 = 46 bytes.
        /// Entries past dwCondNum are not written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            { // __PACK_META_dwID__
                terr = destBuf.writeUInt32(this.dwID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __PACK_META_wCondRandVal__
                terr = destBuf.writeUInt16(this.wCondRandVal);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __PACK_META_dwCondNum__
                terr = destBuf.writeUInt32(this.dwCondNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            // This check runs after dwCondNum has already been written, so a count above 3 fails
            // with the 10 header bytes already in the buffer. The wrapper then leaves the caller's
            // usedSize unchanged.
            if(3 < dwCondNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Each node appends to the same destBuf, so the nodes follow the header in array order
            // with nothing between them.
            for (int i = 0; i < dwCondNum; ++i)
            {
                terr = astCondList[i].pack(ref destBuf, cutVer);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
        
            return terr;
        }
        
        /// <summary>
        /// usedSize reflects the bytes consumed even on failure, including any node bytes read
        /// before an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        /// <summary>
        /// Reads the header written by pack, then exactly dwCondNum nodes into the preallocated
        /// entries. A stored count above 3 is rejected before any node is read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            { // __UNPACK_META_dwID__
            
                terr = srcBuf.readUInt32(ref this.dwID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __UNPACK_META_wCondRandVal__
            
                terr = srcBuf.readUInt16(ref this.wCondRandVal);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __UNPACK_META_dwCondNum__
            
                terr = srcBuf.readUInt32(ref this.dwCondNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            // The limit matches the fixed length of astCondList. Without it, a count from the
            // input could index past the array.
            if(3 < dwCondNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first dwCondNum entries are overwritten. Entries beyond that keep whatever
            // values they held before, such as values from an earlier unpack of a larger set.
            for (int i = 0; i < dwCondNum; ++i)
            {
                terr = astCondList[i].unpack(ref srcBuf, cutVer);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
        
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        /// <summary>
        /// Reads the header, then always three nodes, regardless of dwCondNum. The fixed layout is
        /// therefore always 10 + 3 × 18 = 64 bytes, and dwCondNum is not range-checked on this
        /// path.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Set here, and set again inside each node's load on the same shared buffer.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            { // __LOAD_META_dwID__
            
                terr = srcBuf.readUInt32(ref this.dwID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __LOAD_META_wCondRandVal__
            
                terr = srcBuf.readUInt16(ref this.wCondRandVal);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            
            { // __LOAD_META_dwCondNum__
            
                terr = srcBuf.readUInt32(ref this.dwCondNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            

            // Each node's load runs on the same srcBuf, so the nodes are read in order straight
            // after the header.
            for (int i = 0; i < 3; ++i)
            {
                terr = astCondList[i].load(ref srcBuf, cutVer);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return terr;
        }
        
        /// <summary>
        /// Prints the three header fields first, then a labeled entry for each counted node, with
        /// the node's own fields nested under it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCondRandVal]", "{0:d}", this.wCondRandVal);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCondNum]", "{0:d}", this.dwCondNum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            
            // A count above 3 stops rendering after the header lines have been printed, so the
            // text holds those three lines and the error is returned.
            if(3 < dwCondNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < dwCondNum; ++i)
            {
                // A null entry is skipped without printing its index label. The constructor fills
                // every slot, so this only matters if the array is changed from outside.
                if(null == astCondList[i])
                {
                    continue;
                }
            
                // Prints the field label together with the index i as the node's heading; the
                // final true argument is passed to the library's array-entry overload.
                terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCondList]", i, true);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
                
                // A negative indent is passed down unchanged. Otherwise the node's fields are
                // indented one level deeper than this heading; for example, indent 0 renders node
                // fields at indent 1.
                if(0 > indent)
                {
                    terr = astCondList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    terr = astCondList[i].visualize(ref destBuf, indent+1, separator);
                }
                
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return terr;
        }
        
        #endregion
    }
    
    /// <summary>
    /// Holds two NUL-terminated byte strings. pack and unpack store each one as a 4-byte length
    /// followed by its bytes and terminator. load reads them at fixed size. visualize prints both
    /// fields as text, szPassWord included.
    /// </summary>
    public class DT_ACCOUNT_INFO : tsf4g_csharp_interface
    {
        /// <summary>
        /// A C-style string in a 256-byte array. pack accepts at most 255 bytes before the first
        /// zero byte, leaving room for the terminator.
        /// </summary>
        public  byte[]                     szUserName;
        /// <summary>
        /// Same size and length rules as szUserName, and handled by identical code in every method.
        /// </summary>
        public  byte[]                     szPassWord;
        
        /// <summary>
        /// Both arrays are allocated at 256 bytes. unpack's length checks compare against the
        /// current array length, and load asks for 256 bytes, so replacing an array with one of
        /// another size changes those limits.
        /// </summary>
        public DT_ACCOUNT_INFO()
        {
            szUserName = new byte[256];
            szPassWord = new byte[256];
        }
        
        public static readonly  uint    BASEVERSION=   1;
        public static readonly  uint    CURRVERSION=   1;
    
        #region tsf4g_tdr_csharp接口函数
        
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 
            
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == terr)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return terr;
        }
        
        /// <summary>
        /// Writes each string as a 4-byte count followed by the string bytes and a trailing zero.
        /// The count is only known after the string is written, so space for it is reserved first
        /// and filled in afterwards at the saved position.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // Records where the count will go before reserving it. The later positioned write
            // depends on this offset staying valid while the string bytes are appended.
            int __pos_szUserName = destBuf.getUsedSize();
            terr = destBuf.reserve(sizeof(uint));
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            
            int __begin_szUserName = destBuf.getUsedSize();
            {
                // The length is measured up to the first zero byte in the array. A length of 256
                // means there is no zero inside the array at all, and pack rejects that together
                // with any other length of 256 or more.
                int strLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szUserName);
                if(strLen >= 256)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            
                terr = destBuf.writeCString(this.szUserName,  strLen);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
                
                // The terminator is written explicitly, so the stored byte count always includes
                // it and is at least 1, which unpack requires.
                terr = destBuf.writeUInt8((byte)0);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            int __cur_szUserName = destBuf.getUsedSize();
            // For example, szUserName holding "abc" gives strLen 3, then 3 bytes plus 1
            // terminator, so the count is 4. With the prefix, the field takes 8 bytes in the
            // buffer.
            uint __count_szUserName = (uint)(__cur_szUserName - __begin_szUserName);
            // Overwrites the reserved placeholder at the saved offset instead of appending, so the
            // used size stays at the end of the string.
            terr = destBuf.writeUInt32(__count_szUserName, __pos_szUserName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            // Repeats the same reserve, write and backfill sequence for szPassWord, immediately
            // after szUserName's bytes.
            int __pos_szPassWord = destBuf.getUsedSize();
            terr = destBuf.reserve(sizeof(uint));
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            
            int __begin_szPassWord = destBuf.getUsedSize();
            {
                int strLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPassWord);
                if(strLen >= 256)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            
                terr = destBuf.writeCString(this.szPassWord,  strLen);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
                
                terr = destBuf.writeUInt8((byte)0);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
                {
                    return terr;
                }
            }
            int __cur_szPassWord = destBuf.getUsedSize();
            uint __count_szPassWord = (uint)(__cur_szPassWord - __begin_szPassWord);
            terr = destBuf.writeUInt32(__count_szPassWord, __pos_szPassWord);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            
        
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        /// <summary>
        /// Reads each string's 4-byte count and validates it before and after reading the bytes.
        /// The checks mean only data shaped like pack's output is accepted: a count that fits the
        /// remaining input and the array, at least 1, ending in a zero byte, with no earlier zero.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            uint szUserName_count = 0; 
            terr = srcBuf.readUInt32(ref szUserName_count);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            //取到的长度计数大于剩余可用数据长度
            if( szUserName_count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // A count larger than the 256-byte array is rejected before reading, so readCString
            // never gets more bytes than the array holds.
            if(szUserName_count > szUserName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A count of 0 would leave no terminator to check; the count - 1 index below relies on
            // this test having passed.
            if (1 > szUserName_count)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Bytes after position count in szUserName are not cleared, so leftovers from earlier
            // contents can remain past the new terminator.
            terr = srcBuf.readCString(ref szUserName, (int)szUserName_count);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            //检查读入长度计数之后是否以 \0 结尾
            if (0 != szUserName[szUserName_count-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must be the last byte counted. For example, count 4 with bytes
            // "ab\0\0" passes the terminator check, but cstrlen is 2, and 2 + 1 = 3 ≠ 4, so it
            // fails with a length conflict.
            int __exceptLen__ = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUserName) + 1;
            //读入的长度计数和解析的字符串的长度不符
            if(szUserName_count != __exceptLen__)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            
            // The password field follows straight after the user name in the stream and goes
            // through the same four checks in the same order.
            uint szPassWord_count = 0; 
            terr = srcBuf.readUInt32(ref szPassWord_count);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            //取到的长度计数大于剩余可用数据长度
            if( szPassWord_count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if(szPassWord_count > szPassWord.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szPassWord_count)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terr = srcBuf.readCString(ref szPassWord, (int)szPassWord_count);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            //检查读入长度计数之后是否以 \0 结尾
            if (0 != szPassWord[szPassWord_count-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int __exceptLen_szPassWord__ = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPassWord) + 1;
            //读入的长度计数和解析的字符串的长度不符
            if(szPassWord_count != __exceptLen_szPassWord__)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null ||
               0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        /// <summary>
        /// Reads both strings as fixed 256-byte blocks with no length prefix and none of unpack's
        /// terminator or consistency checks. This matches a layout in which each string always
        /// takes its full array size.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied before both string reads, and left in effect on the shared buffer for the
            // caller afterwards.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // The requested length equals the array size set in the constructor. If the array were
            // resized, this constant would no longer match it.
            int szUserName_len = 256;
            terr = srcBuf.readCString(ref szUserName, szUserName_len);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            int szPassWord_len = 256;
            terr = srcBuf.readCString(ref szPassWord, szPassWord_len);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return terr;
        }
        
        /// <summary>
        /// Prints both fields through the library's string printer, which is given the whole byte
        /// array. Each field appears on its own labeled line, with its content rendered as text.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            terr = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserName]", this.szUserName);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            

            terr = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPassWord]", this.szPassWord);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            
            return terr;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) ||
               size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            
            return terr;
        }
        
        /// <summary>
        /// Like the other types, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
        /// sizeInfo unchanged, whatever is in srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return terr;
        }
        
        #endregion
    } 
}
