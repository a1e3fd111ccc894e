/*
 * Encodes, decodes and prints up to 20 DT_ITEM records behind a 16-bit count. pack and unpack
 * handle the count, check it against 20, then process only the first wItemGridNum entries through
 * DT_ITEM with the normalized cutVer. load reads the count and then all 20 entries, so its layout
 * is fixed-size rather than count-sized. The byte-array overloads wrap the caller's array in a
 * read or write buffer and forward to the buffer overloads, which return the first error met.
 */
using PKGMETA;

namespace PKGMETA {
public class DT_GOOD_ITEM_INFO : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public DT_GOOD_ITEM_INFO()
    {
        // Each of the 20 slots gets its own DT_ITEM, so unpack and load can decode into any slot
        // without a null check.
        astItems = new DT_ITEM[20];
        for(int i=0;i<20;++i)
        {
            this.astItems[i] = new DT_ITEM();
        }
    }
    /// <summary>
    /// With both version constants at 1, the normalization in pack, unpack and load turns every
    /// cutVer into 1: 0 becomes 1, 5 becomes 1, and 1 stays 1.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
        
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if(buffer==null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==iRet)
        {
            // buffer and usedSize are replaced only on success; on any error the caller keeps the
            // reference and count it passed in.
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
        
        // The count is written before it is range-checked, so a count above 20 still leaves its
        // two bytes in destBuf when the call fails.
        ret = destBuf.writeUInt16(this.wItemGridNum);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        if(20<this.wItemGridNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Only the leading wItemGridNum slots are encoded: a count of 3 writes the 2-byte count
        // and then items 0, 1 and 2, and slots 3 to 19 are left out.
        for(int i=0; i<this.wItemGridNum; ++i)
        {
            ret = this.astItems[i].pack(ref destBuf,cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
        // usedSize is set whether or not unpack succeeded, so on failure it reports the read
        // position reached.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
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
        
        ret = srcBuf.readUInt16(ref this.wItemGridNum);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // On an out-of-range count the method returns after wItemGridNum already holds the value
        // read, and no slot has been changed.
        if(20<this.wItemGridNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        for(int i=0; i<this.wItemGridNum; ++i)
        {
            // Each entry is decoded into the existing DT_ITEM object; slots at or past the count
            // keep whatever they held before.
            ret = this.astItems[i].unpack(ref srcBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
        // Endian handling is turned off on the shared buffer before the first read.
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
        
        ret = srcBuf.readUInt16(ref this.wItemGridNum);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // load ignores wItemGridNum as a bound and reads all 20 slots with no range check, so a
        // packed count of 3 followed by 3 items does not match the 20 items load expects.
        for(int i=0; i<20;++i)
        {
            ret = this.astItems[i].load(ref srcBuf,cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wItemGridNum]","{0:d}",this.wItemGridNum);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // The range check comes after the count is printed, so an out-of-range count still appears
        // in the output before the error is returned.
        if(20<this.wItemGridNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(int i=0; i<this.wItemGridNum; ++i)
        {
            if(this.astItems[i]!=null)
            {
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astItems]",i,true);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent is passed to the item unchanged; otherwise each item is
                // printed one level deeper than its index line.
                if(0>indent)
                {
                    ret = this.astItems[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astItems[i].visualize(ref destBuf, indent+1, separator);
                }
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }
        return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
    {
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
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without reading srcBuf, so sizeInfo
        // is never written by either overload.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        
    }
    /// <summary>
    /// Count of leading astItems entries that pack, unpack and visualize use; those paths reject
    /// any value above 20.
    /// </summary>
    public ushort wItemGridNum; //20
    public DT_ITEM[] astItems;
}//end of class DT_GOOD_ITEM_INFO
}//end of namespace
