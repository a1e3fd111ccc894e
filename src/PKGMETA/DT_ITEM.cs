/*
 * Encodes, decodes and prints one item: a 32-bit dwType, a 32-bit dwSeq and a DT_ITEM_CELL union.
 * Each of pack, unpack, load and visualize handles the two scalars first and then passes dwType,
 * widened to long, as the selector to the matching union method, so the union is always processed
 * under the type value current at that moment. The byte-array overloads wrap the caller's array in
 * a read or write buffer and forward; the buffer overloads return the first error met.
 */
namespace PKGMETA {
public class DT_ITEM : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public DT_ITEM()
    {
        // stItem is created once here and reused, so every method can call into it without a null
        // check; unpack and load overwrite it in place.
        this.stItem = new DT_ITEM_CELL();
    }
    /// <summary>
    /// Both constants are 1, so the clamp in pack, unpack and load turns any cutVer into 1 before
    /// it reaches stItem.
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
        // Null, empty or too-small arrays are rejected before any buffer is built.
        if(buffer==null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==iRet)
        {
            // Only a successful pack updates the caller's buffer and usedSize.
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
        
        // dwType goes first so that a reader has the selector in hand before it reaches the union
        // bytes; the order dwType, dwSeq, cell must match in unpack and load.
        ret = destBuf.writeUInt32(this.dwType);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt32(this.dwSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        
        // to pack union [stItem]
        long iCutOffId_1 = (long)(this.dwType);
        // pack, unpack and load all take the selector from dwType at call time, so the cell bytes
        // are written and read under the same type value.
        ret = this.stItem.pack(iCutOffId_1 , ref destBuf, cutVer);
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
        // usedSize is set even on failure, showing the read position reached.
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
        
        // dwType is decoded before dwSeq and the cell, and the freshly read value becomes the
        // selector for unpacking stItem.
        ret = srcBuf.readUInt32(ref this.dwType);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        
        // to unpack union [stItem]
        long iCutOffId_2 = (long)(this.dwType);
        // If either scalar read failed, this line is never reached and stItem keeps its previous
        // contents.
        ret = this.stItem.unpack(iCutOffId_2, ref srcBuf, cutVer);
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
        // Endian handling is turned off before the first read; stItem.load receives the same
        // buffer.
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
        
        ret = srcBuf.readUInt32(ref this.dwType);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readUInt32(ref this.dwSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        
        // to load union [stItem]
        long iCutOffId_3 = (long)(this.dwType);
        // load follows the same field order as unpack, with the union selector again taken from
        // the just-read dwType.
        ret = this.stItem.load(iCutOffId_3, ref srcBuf, cutVer);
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
        
        // The two scalars print first, then a [stItem] header line, then the union contents.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwType]","{0:d}",this.dwType);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwSeq]","{0:d}",this.dwSeq);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        
        // to visualize union [stItem]
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stItem]",true);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // The selector is taken from dwType as it is now, so visualize shows the branch for the
        // current type even if dwType was changed after decoding.
        long iCutOffId_4 = (long)(this.dwType);
        // A negative indent passes through unchanged; otherwise the union prints one level deeper
        // than its header.
        if(0>indent)
        {
            ret = this.stItem.visualize(iCutOffId_4, ref destBuf, indent, separator);
        }
        else
        {
            ret = this.stItem.visualize(iCutOffId_4 , ref destBuf, indent+1, separator);
        }
        
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
    {
        // Checks the array length against size, then forwards.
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
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is left unchanged.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        
    }
    /// <summary>
    /// Selector for stItem in every method; it is always encoded and decoded ahead of the union.
    /// </summary>
    public uint dwType;
    /// <summary>
    /// Carried between dwType and the union in each method, with no check on its value.
    /// </summary>
    public uint dwSeq;
    public DT_ITEM_CELL stItem;
}//end of class DT_ITEM
}//end of namespace
