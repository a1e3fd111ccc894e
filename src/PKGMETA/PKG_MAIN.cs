/*
 * Two reply messages with the same scalar header (dwType, iRet, dwTaskId, dwCurGold, dwCurDiamond)
 * and two reward lists, each able to write itself to a TDR byte buffer, read itself back and print
 * itself as indented text. Each byte-array overload checks the buffer, wraps it in a TdrWriteBuf
 * or TdrReadBuf and hands off to the overload that walks the fields in a fixed order, returning
 * the first non-success code it meets. pack and unpack on the first message move only as many
 * reward entries as its counts say, while its load reads every one of the 250 slots with endian
 * handling turned off. The second message replaces the counted arrays with nested DT_REWARD_LIST
 * objects that encode themselves, and puts iRet ahead of dwType on the wire.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    /// <summary>
    /// Reply whose two reward lists are fixed arrays of 250 preallocated DT_REWARD_ITEM_PAIR slots,
    /// each paired with a count of how many slots are in use.
    /// </summary>
    public class SC_PKG_TASK_GET_REWARD_RSP: tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills both arrays with 250 live objects so pack, unpack, load and visualize can index
        /// any slot up to the bound without a null check on the write and read paths.
        /// </summary>
        public SC_PKG_TASK_GET_REWARD_RSP(){
            astItemList = new DT_REWARD_ITEM_PAIR[250];
                for (int i = 0; i < 250; ++i ) {
                    astItemList[i] = new DT_REWARD_ITEM_PAIR();
                }
            astStarItemList = new DT_REWARD_ITEM_PAIR[250];
                for (int i = 0; i < 250; ++i ) {
                    astStarItemList[i] = new DT_REWARD_ITEM_PAIR();
                }
        }
        public uint dwType;
        /// <summary>
        /// Because every method names its local result code iRet too, this field is reached as
        /// this.iRet throughout.
        /// </summary>
        public int iRet;
        public uint dwTaskId;
        public uint dwCurGold;
        public uint dwCurDiamond;
        /// <summary>
        /// Number of leading astItemList slots in use; pack, unpack and visualize reject values
        /// above 250 with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public uint dwCount;
        public DT_REWARD_ITEM_PAIR[] astItemList;
        /// <summary>
        /// Number of leading astStarItemList slots in use, held to the same 0 to 250 range as
        /// dwCount.
        /// </summary>
        public uint dwStarRewardCount;
        public DT_REWARD_ITEM_PAIR[] astStarItemList;

        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, the cutVer clamping in pack, unpack and load
        /// always leaves cutVer at 1, so the too-small check cannot fire with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

	    /// <summary>
	    /// Does no work and reports success; all allocation happens in the constructor.
	    /// </summary>
	    public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    return iRet;
        }

        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger
        /// than the array, before anything is written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsb, cutVer);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
		        return iRet;
            }

            // buffer and usedSize are only assigned on success, so after an error the caller's
            // usedSize keeps whatever it held before.
            buffer = hsb.getBeginPtr();
            usedSize = hsb.getUsedSize();

		    return iRet;

        }
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or one above CURRVERSION means the current layout: passing 0 or 7 both
            // become 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // Header fields go out in this order, so unpack and load must read them in exactly the
		    // same sequence to stay aligned.
		    iRet= destBuf.writeUInt32(dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeInt32(this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        // The bound matches the 250 slots made in the constructor; a larger count would index past
        // the array in the loop below.
        if (250 < dwCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Only the first dwCount entries are written: with dwCount 3 the stream holds entries 0, 1
        // and 2 and nothing for the other 247 slots.
        for (int i = 0; i < dwCount; ++i)
        {
            iRet = astItemList[i].pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    // The star count sits between the two arrays, so a reader must finish all dwCount item
		    // entries before it can find it.
		    iRet= destBuf.writeUInt32(dwStarRewardCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        if (250 < dwStarRewardCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < dwStarRewardCount; ++i)
        {
            iRet = astStarItemList[i].pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    return iRet;
	    }
        
        /// <summary>
        /// Same buffer checks as the byte-array pack; usedSize is set even when decoding fails,
        /// reporting how far the reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref hsb, cutVer);
            usedSize = hsb.getUsedSize();
            return iRet;
        }
        
	    /// <summary>
	    /// Mirrors pack field for field, so the bytes must come from a writer using the same order
	    /// and counts.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    iRet= srcBuf.readUInt32(ref dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readInt32(ref this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        // The count is checked right after it is read and before any entry is decoded, so an
        // incoming value such as 300 stops here instead of reaching slot 250.
        if (250 < dwCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Entries beyond dwCount keep whatever they held before this call; they are neither read
        // nor cleared.
        for (int i = 0; i < dwCount; ++i)
        {
            iRet = astItemList[i].unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    iRet= srcBuf.readUInt32(ref dwStarRewardCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        if (250 < dwStarRewardCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < dwStarRewardCount; ++i)
        {
            iRet = astStarItemList[i].unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    return iRet;
	    }

        /// <summary>
        /// Same checks and usedSize reporting as the byte-array unpack, but decodes through the
        /// fixed-layout load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref hsb, cutVer);
            usedSize = hsb.getUsedSize();
            return iRet;
        }
        
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
		    // Turns off the read buffer's endian handling before the first field, so every value
		    // below, including the nested item loads, is read under that setting.
		    srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    iRet= srcBuf.readUInt32(ref dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readInt32(ref this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        // Unlike unpack, load reads all 250 slots whatever dwCount says, so the input must carry
        // 250 item records; dwCount only records how many are meaningful.
        for (int i = 0; i < 250; ++i)
        {
            iRet = astItemList[i].load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    iRet= srcBuf.readUInt32(ref dwStarRewardCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        // Reads another full block of 250 star entries, making the layout: six header values, 250
        // items, the star count, then 250 star items.
        for (int i = 0; i < 250; ++i)
        {
            iRet = astStarItemList[i].load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    return iRet;
	    }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when printing
        /// stops with an error, so a partial dump is still returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf vb = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref vb, indent, separator);
            buffer = vb.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each scalar as a labelled decimal line, then each used array entry under an
        /// indexed heading, in the same field order as pack.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskId]", "{0:d}", dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", dwCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        // A count above 250 aborts the dump after the count line has already been printed.
        if (250 < dwCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < dwCount; ++i)
        {
            // Null slots are skipped without a heading, so the printed indices can have gaps if a
            // slot was set to null.
            if (null == astItemList[i]) continue;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is passed through unchanged to the nested entry; otherwise the
            // entry is printed one level deeper, for example indent 2 becomes 3.
            if(0 > indent)
            {
                iRet =  astItemList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astItemList[i].visualize(ref destBuf, indent+1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    // The star section repeats the item section's steps: count line, bound check, then
		    // indexed entries.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarRewardCount]", "{0:d}", dwStarRewardCount);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }

        if (250 < dwStarRewardCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < dwStarRewardCount; ++i)
        {
            if (null == astStarItemList[i]) continue;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStarItemList]", i, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if(0 > indent)
            {
                iRet =  astStarItemList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astStarItemList[i].visualize(ref destBuf, indent+1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }


    	    }
		    return iRet;
        }

	    /// <summary>
	    /// Validates the array the same way as the other byte-array entry points except for the
	    /// null test, then defers to the reader overload.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so this
        /// message exposes no size prefix to read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }

    }

    /// <summary>
    /// Reply carrying the same scalars as SC_PKG_TASK_GET_REWARD_RSP but with iRet first and with
    /// both reward lists held as nested DT_REWARD_LIST objects.
    /// </summary>
    public class SC_PKG_TASK_GET_REWARD_NEW_RSP: tsf4g_csharp_interface
    {
        /// <summary>
        /// Both nested lists are created here so every encode, decode and print path can call into
        /// them without checking for null.
        /// </summary>
        public SC_PKG_TASK_GET_REWARD_NEW_RSP(){
            stRewardList = new DT_REWARD_LIST();
            stStarRewardList = new DT_REWARD_LIST();
        }
        public int iRet;
        public uint dwType;
        public uint dwTaskId;
        public uint dwCurGold;
        public uint dwCurDiamond;
        public DT_REWARD_LIST stRewardList;
        public DT_REWARD_LIST stStarRewardList;

        /// <summary>
        /// Same version pair as the other message, so any cutVer passed in ends up as 1 after
        /// clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

	    public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array or an oversized size; buffer and usedSize are updated only
        /// on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsb, cutVer);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
		        return iRet;
            }

            buffer = hsb.getBeginPtr();
            usedSize = hsb.getUsedSize();

		    return iRet;

        }
	    /// <summary>
	    /// Writes iRet before dwType, so its bytes are not interchangeable with
	    /// SC_PKG_TASK_GET_REWARD_RSP even though the field set overlaps.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    iRet= destBuf.writeInt32(this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= destBuf.writeUInt32(dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
            // Each nested list encodes its own contents with the same cutVer, so any count or
            // bound checking for the rewards happens inside DT_REWARD_LIST.
            iRet = stRewardList.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    iRet = stStarRewardList.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    return iRet;
	    }
        
        /// <summary>
        /// usedSize is assigned whether or not decoding succeeds, giving the offset the reader
        /// reached.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref hsb, cutVer);
            usedSize = hsb.getUsedSize();
            return iRet;
        }
        
	    /// <summary>
	    /// Reads in the same order pack writes: iRet, dwType, dwTaskId, gold, diamond, then the two
	    /// nested lists.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    iRet= srcBuf.readInt32(ref this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
            // The nested list reads from the shared reader, so the star list below starts exactly
            // where this one stops.
            iRet = stRewardList.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    iRet = stStarRewardList.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    return iRet;
	    }

        /// <summary>
        /// Same validation and usedSize handling as the byte-array unpack, routed to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref hsb, cutVer);
            usedSize = hsb.getUsedSize();
            return iRet;
        }
        
	    /// <summary>
	    /// Endian handling is turned off on the shared reader before the scalars and before both
	    /// nested list loads, which read under the same setting.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
		    srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    iRet= srcBuf.readInt32(ref this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet= srcBuf.readUInt32(ref dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
            // How many bytes each list consumes in load is decided inside DT_REWARD_LIST, not
            // here.
            iRet = stRewardList.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    iRet = stStarRewardList.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    return iRet;
	    }

        /// <summary>
        /// The string is filled from the visual buffer even if printing fails, so callers may
        /// receive a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf vb = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref vb, indent, separator);
            buffer = vb.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the scalars as labelled decimal lines, then each nested list under its own
        /// heading line.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskId]", "{0:d}", dwTaskId);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			    return iRet;
		    }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRewardList]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Negative indents reach the nested list unchanged; otherwise the list prints one
            // level deeper than its heading.
            if(0 > indent)
            {
                iRet =  stRewardList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRewardList.visualize(ref destBuf, indent+1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStarRewardList]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if(0 > indent)
            {
                iRet =  stStarRewardList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stStarRewardList.visualize(ref destBuf, indent+1, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
		    return iRet;
        }

	    /// <summary>
	    /// Checks length and size but not null, then hands off to the reader overload.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, matching the
        /// other message.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }

    }
}
