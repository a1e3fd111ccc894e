/*
 * Describes a request with three scalar fields, a count and a fixed pool of 250 DT_ITEM slots, and
 * converts it to and from the TDR binary form. pack and unpack handle iHeroID, iReqLevel, dwSeq
 * and iItemCount, then only the first iItemCount items, each serialized by DT_ITEM on the same
 * buffer; load reads the same header but then all 250 slots. The byte[] overloads validate the
 * array and delegate to the buffer overloads, and visualize prints the header and the used items
 * as indented text.
 */
namespace PKGMETA {
    public class CS_PKG_HERO_GROWTH_REQ: tsf4g_csharp_interface {
         public int iHeroID;    /* 要升级的英雄ID */
         public int iReqLevel;    /* 要升到的等级 */
         public uint dwSeq;    /* 包序列号 */
         /// <summary>
         /// Number of leading astItems slots in use; pack, unpack and visualize accept only 0 to
         /// 250 and handle slots 0 to iItemCount-1.
         /// </summary>
         public int iItemCount;
         public DT_ITEM[] astItems;
        /// <summary>
        /// All 250 slots are allocated up front so unpack and load can fill existing DT_ITEM
        /// objects in place; load indexes all 250 slots, so replacing astItems with a shorter array
        /// would make it index past the end.
        /// </summary>
        public CS_PKG_HERO_GROWTH_REQ() {
            astItems = new DT_ITEM[250];
            for (int i=0; i<250; ++i) {
                astItems[i] = new DT_ITEM();
            }
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array or a size beyond its length; buffer and usedSize change
        /// only when the whole record packed without error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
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

        /// <summary>
        /// The header goes out in fixed order, then the used items, each with the clamped cutVer on
        /// the same destBuf, so items follow one another directly after the header.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer)) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeInt32(iHeroID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = destBuf.writeInt32(iReqLevel);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = destBuf.writeUInt32(dwSeq);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = destBuf.writeInt32(iItemCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            // Example: iItemCount 3 passes both checks and packs astItems[0] to [2]; -1 gives
            // TDR_ERR_MINUS_REFER_VALUE and 251 gives TDR_ERR_REFER_SURPASS_COUNT, both after the
            // count itself has been written.
            if (0 > iItemCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (250 < iItemCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iItemCount; i++) {
                ret = astItems[i].pack(ref destBuf, cutVer);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// usedSize is updated even when unpack fails, reflecting how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// The count just read is range-checked before any item is touched, so a received count
        /// above 250 never indexes past the array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer)) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref iHeroID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = srcBuf.readInt32(ref iReqLevel);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwSeq);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = srcBuf.readInt32(ref iItemCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            if (0 > iItemCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (250 < iItemCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iItemCount slots are overwritten; later slots keep earlier contents,
            // e.g. unpacking 5 items and then 2 leaves slots 2 to 4 holding data from the first
            // call.
            for (int i = 0; i < iItemCount; i++) {
                ret = astItems[i].unpack(ref srcBuf, cutVer);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Unlike unpack, load disables endian handling on the caller's srcBuf, does not
        /// range-check iItemCount and reads all 250 slots whatever the count says, so the input
        /// must hold 250 full items after the header; iItemCount then only limits which slots pack
        /// and visualize use.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref iHeroID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iReqLevel);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwSeq);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iItemCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Example: with iItemCount 2 in the data, DT_ITEM.load is still called for every one
            // of the 250 slots, and the first error any of them reports is returned.
            for (int i = 0; i < 250; i++)
            {
                ret = astItems[i].load(ref srcBuf, cutVer);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// The text built so far is copied out even when visualize fails part way.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", iHeroID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReqLevel]", "{0:d}", iReqLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}", iItemCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }

            // The count is printed before it is checked, so an out-of-range count appears in the
            // output ahead of the returned error.
            if (0 > iItemCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (250 < iItemCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iItemCount; i++) {
                // The constructor fills every slot, so this skip matters only for entries a caller
                // has set to null; such slots produce no output at all.
                if (null == astItems[i]) {
                    continue;
                }
                // Each used slot prints the label with its index i, then the item's own fields one
                // indent level deeper; a negative indent is passed through unchanged.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }

                if (0 > indent) {
                    ret = astItems[i].visualize(ref destBuf, indent, separator);
                } else {
                    ret = astItems[i].visualize(ref destBuf, indent+1, separator);
                }

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Only the array length and size are checked before delegating, and the delegate always
        /// reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {

            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
