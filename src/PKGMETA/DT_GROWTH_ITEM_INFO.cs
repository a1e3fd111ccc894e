/*
 * Encodes, decodes and prints a growth record: a 16-bit wLotteryItem, two 32-bit counters, up to
 * 250 DT_ITEM entries and five trailing 32-bit sequence values. pack and unpack share one field
 * order and put only iCurCount items between the counters and the sequence values, so the trailing
 * fields move with the count. load reads the same scalars but always 250 items, with endian
 * handling disabled on the shared read buffer. Every method stops at the first non-success code
 * from the buffer or an item and returns it.
 */
using PKGMETA;

namespace PKGMETA {
public class DT_GROWTH_ITEM_INFO : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public DT_GROWTH_ITEM_INFO()
    {
        // Fixed 250-slot array, each slot pre-built so unpack and load can decode straight into
        // it; only the first iCurCount slots are used by pack, unpack and visualize.
        astGrowthItems = new DT_ITEM[250];
        for(int i=0;i<250;++i)
        {
            this.astGrowthItems[i] = new DT_ITEM();
        }
    }
    /// <summary>
    /// Both constants are 1, so every cutVer normalizes to 1 below: 0 and anything above 1 are
    /// clamped to 1.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    /// <summary>
    /// Leaves every field as the constructor set it and reports success.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
        
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        // The array must be non-null, non-empty and at least size bytes long before a write buffer
        // is wrapped around it.
        if(buffer==null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==iRet)
        {
            // On success the caller's buffer and usedSize come from the write buffer; on failure
            // both are left untouched.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer==0 || CURRVERSION<cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION>cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = destBuf.writeUInt16(this.wLotteryItem);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // iCurMaxCount is written as-is and is not compared with iCurCount or 250 anywhere in
        // these methods.
        ret = destBuf.writeInt32(this.iCurMaxCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iCurCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // The count is checked only after its four bytes are written: -1 fails with
        // TDR_ERR_MINUS_REFER_VALUE and 251 with TDR_ERR_REFER_SURPASS_COUNT, and in both cases
        // the header is already in destBuf.
        if(0>this.iCurCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if(250<this.iCurCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Exactly iCurCount items are written, so a count of 0 emits no item bytes at all and goes
        // straight to the sequence fields.
        for(int i=0; i<this.iCurCount; ++i)
        {
            ret = this.astGrowthItems[i].pack(ref destBuf,cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        // The five sequence values follow the items, so their offset depends on the count: with
        // iCurCount 2 they start after the 10-byte header of 2+4+4 bytes and two encoded items.
        ret = destBuf.writeUInt32(this.dwPlayerPkgSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt32(this.dwCurHeroSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt32(this.dwCurMountSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt32(this.dwCurWeaponSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt32(this.dwCurPetSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
        
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if(buffer==null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is filled in even when unpack fails, marking where reading stopped.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Same clamp as pack; the normalized cutVer is what each item receives.
        if(cutVer==0 || CURRVERSION<cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION>cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readUInt16(ref this.wLotteryItem);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iCurMaxCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iCurCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // Both bounds are checked after iCurCount is read, so on failure the field holds the
        // rejected value and no item or sequence field has been changed.
        if(0>this.iCurCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if(250<this.iCurCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        for(int i=0; i<this.iCurCount; ++i)
        {
            // Items decode into the existing slot objects, and slots at or past iCurCount keep
            // their earlier contents.
            ret = this.astGrowthItems[i].unpack(ref srcBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        // The sequence fields are read only once every item decoded; an item error returns first
        // and leaves them with their earlier values.
        ret = srcBuf.readUInt32(ref this.dwPlayerPkgSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurHeroSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurMountSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurWeaponSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurPetSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
        
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if(buffer==null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian handling is disabled before any read, on the same buffer each nested item load
        // receives.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer==0 || CURRVERSION<cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION>cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readUInt16(ref this.wLotteryItem);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iCurMaxCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // load applies no bounds to iCurCount; it stores the value read and moves on.
        ret = srcBuf.readInt32(ref this.iCurCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // All 250 slots are read whatever iCurCount says, so pack output, which carries only
        // iCurCount items, does not match the fixed-size layout load expects.
        for(int i=0; i<250;++i)
        {
            ret = this.astGrowthItems[i].load(ref srcBuf,cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        // Here the sequence fields always sit after the 10-byte header and exactly 250 items.
        ret = srcBuf.readUInt32(ref this.dwPlayerPkgSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurHeroSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurMountSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurWeaponSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwCurPetSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
        
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // Fields are printed in the same order pack writes them.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLotteryItem]","{0:d}",this.wLotteryItem);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCurMaxCount]","{0:d}",this.iCurMaxCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCurCount]","{0:d}",this.iCurCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // As in pack, iCurCount is printed before it is checked, so a rejected count still shows
        // in the text and the sequence fields are then not printed.
        if(0>this.iCurCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if(250<this.iCurCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(int i=0; i<this.iCurCount; ++i)
        {
            // The constructor fills every slot, so this only skips entries a caller replaced with
            // null.
            if(this.astGrowthItems[i]!=null)
            {
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astGrowthItems]",i,true);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent passes through unchanged; otherwise each item nests one level
                // under its index line.
                if(0>indent)
                {
                    ret = this.astGrowthItems[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astGrowthItems[i].visualize(ref destBuf, indent+1, separator);
                }
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }
        // These lines are reached only if every listed item printed without error.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwPlayerPkgSeq]","{0:d}",this.dwPlayerPkgSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurHeroSeq]","{0:d}",this.dwCurHeroSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurMountSeq]","{0:d}",this.dwCurMountSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurWeaponSeq]","{0:d}",this.dwCurWeaponSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurPetSeq]","{0:d}",this.dwCurPetSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
    {
        // Rejects an empty array or a size beyond its length, then forwards.
        if(buffer.GetLength(0)==0 || size>buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo );
        return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
    {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is never set.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        
    }
    public ushort wLotteryItem;
    /// <summary>
    /// Encoded and printed alongside iCurCount but never used as a bound by these methods.
    /// </summary>
    public int iCurMaxCount;
    /// <summary>
    /// Signed count of leading astGrowthItems entries; pack, unpack and visualize require 0 to 250,
    /// while load accepts any value.
    /// </summary>
    public int iCurCount; //250
    public DT_ITEM[] astGrowthItems;
    /// <summary>
    /// The five sequence fields are written, read and printed in this declaration order, and
    /// changing that order changes the encoded layout.
    /// </summary>
    public uint dwPlayerPkgSeq;
    public uint dwCurHeroSeq;
    public uint dwCurMountSeq;
    public uint dwCurWeaponSeq;
    public uint dwCurPetSeq;
}//end of class DT_GROWTH_ITEM_INFO
}//end of namespace
