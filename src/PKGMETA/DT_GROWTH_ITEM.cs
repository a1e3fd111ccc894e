/*
 * Serializes one growth record (an ID, a level, experience, an order grade, a sequence number and
 * up to two skill IDs) through the tsf4g TDR buffer classes. Each byte[] entry point validates its
 * arguments, wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off to the
 * matching overload that does the field-by-field work. pack and unpack move a variable-length
 * record in which only dwSkillNum skill IDs follow the count. load reads a fixed layout that
 * always includes both skill slots. Every step stops at the first non-success error code and
 * returns it.
 */
namespace PKGMETA
{
    /// <summary>
    /// Wire order is fixed: five 32-bit scalars, then dwSkillNum, then the skill IDs. pack and
    /// unpack must keep the same order, or records written by one will not read back with the
    /// other.
    /// </summary>
    public class DT_GROWTH_ITEM:tsf4g_csharp_interface
    {
        public int iID;
        public int iLevel;
        public uint dwExp;
        public int iOrderGrade;
        public uint dwSeq;
        /// <summary>
        /// Number of SkillId entries in use. pack, unpack and visualize reject any value above 2,
        /// which is the array capacity.
        /// </summary>
        public uint dwSkillNum;
        /// <summary>
        /// Fixed capacity of two. Entries at or beyond dwSkillNum are neither written by pack nor
        /// changed by unpack.
        /// </summary>
        public uint[] SkillId = new uint[((int)2)];

        /// <summary>
        /// Both are 1, so the only cut version these methods accept is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Sets no fields and always reports success, so a fresh instance keeps the C# defaults
        /// (zeros and a zeroed SkillId array).
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A size larger than the array is rejected before any buffer object is built, so the
            // writer cannot be told it owns more bytes than exist.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize change only on success. After a failure the caller's
                // usedSize keeps whatever value it had before.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means "use the current version", so 0 and 5
            // both become 1.
            if (0 == cutVer || cutVer > CURRVERSION) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

            // Each scalar takes 4 bytes, so the fixed head is 24 bytes. With dwSkillNum = 1 the
            // record is 28 bytes, and with 2 it is 32.
            ret = destBuf.writeInt32(iID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeUInt32(dwExp);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iOrderGrade);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeUInt32(dwSeq);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeUInt32(dwSkillNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The count has already been written at this point. A value of 3 therefore leaves the
            // 24-byte head in the writer and then returns TDR_ERR_REFER_SURPASS_COUNT.
            if (((uint)2) < dwSkillNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }			
            // Only the used skill slots go out. With dwSkillNum = 0 nothing follows the count.
            for (int i = 0; i < dwSkillNum; ++i)
            {
                ret = destBuf.writeUInt32(SkillId[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when unpacking fails, so the caller can see how
            // far the reader got.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			
			
            // Fields are filled in place as they are read. A failure partway leaves the earlier
            // fields overwritten and the later ones unchanged.
            ret = srcBuf.readInt32(ref iID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref iLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt32(ref dwExp);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref iOrderGrade);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt32(ref dwSeq);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt32(ref dwSkillNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The count is checked before the loop so it cannot index past SkillId. A count of 3
            // returns an error, and SkillId keeps its prior contents.
            if (((uint)2) < dwSkillNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }			
            for (int i = 0; i < dwSkillNum; ++i)
            {
                ret = srcBuf.readUInt32(ref SkillId[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The reader's endian handling is disabled first. load therefore consumes a different
            // byte layout from unpack and is not a substitute for it.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

            ret = srcBuf.readInt32(ref iID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref iLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt32(ref dwExp);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref iOrderGrade);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt32(ref dwSeq);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readUInt32(ref dwSkillNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
			
            // load reads both skill slots whatever dwSkillNum says, so this layout is always 32
            // bytes. The count is stored but is not checked against 2 here.
            for (int i = 0; i < ((int)2); ++i)
            {
                ret = srcBuf.readUInt32(ref SkillId[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // The text is returned even on error, so a partial dump may come back alongside a
            // failure code.
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Each scalar goes out as a labelled line through printVariable, using the given
            // indent and separator.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrderGrade]", "{0:d}", iOrderGrade);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNum]", "{0:d}", dwSkillNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // This is the same count guard as pack. An out-of-range count stops the dump after the
            // dwSkillNum line.
            if (((uint)2) < dwSkillNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }			
            // printArray writes the SkillId header with the element count. The loop then appends
            // each value after a space, so IDs 5 and 7 give " 5 7", and the separator closes the
            // line.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillId]", dwSkillNum);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i = 0; i < dwSkillNum; ++i)
            {
                ret = destBuf.sprintf(" {0:d}", SkillId[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            ret = destBuf.sprintf("{0}", separator);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, because this
        /// record has no size-info field to report.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
