/*
 * Holds a response record of five 32-bit integers and a 256-byte zero-terminated message, and
 * converts it to and from bytes through the tsf4g_tdr_csharp buffer classes. pack writes the
 * integers and then a 4-byte length slot, which it fills in after writing the message and its
 * terminator. unpack reads the same layout and rejects any length that disagrees with the buffer,
 * the array or the terminator. load reads with endian handling turned off and a fixed 256-byte
 * message field, and visualize prints each field as text. Each byte[] or string overload wraps its
 * argument in a Tdr buffer object and delegates to the overload of the same name.
 */
using System;
using System;
namespace PKGMETA
{
public class JSON_QQ_GETBANLANCE_RSP : tsf4g_csharp_interface
{
    /// <summary>
    /// Both version bounds are 1, so after the clamp below every encode and decode runs with cutVer
    /// 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    /// <summary>
    /// Does no work and always reports TDR_NO_ERROR; field defaults come from the constructor.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Writes at most size bytes of buffer. buffer and usedSize change only when packing succeeds,
    /// so on failure the caller's usedSize keeps its old value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();

            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /*
    * @brief 将本地主机序变量的值打包到网络序buf中
    *
    * @param destBuf[in/out]： 目标缓冲区，返回后its_pos向后偏移即使用缓冲区的长度
    * @param cutver[in]：   版本版本
    * @return 打包成功返回0，失败返回<0
    */
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Zero or a version newer than CURRVERSION means "use the current one". For example,
        // cutVer 0 or 7 becomes 1, and cutVer 1 stays 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The integer order here must match unpack and load exactly, because the wire format has
        // no field tags.
        iRet = destBuf.writeInt32(this.iRet);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBalance);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iGen_balance);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iFirst_save);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iSave_amt);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Records where the 4-byte length prefix for szMsg starts and reserves its space. The
        // value is written after the string's size is known.
        int varLenBegin1 = destBuf.getUsedSize();

        int reserved1 =0;

        iRet = destBuf.reserve(4);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int attrLenBegin1 = destBuf.getUsedSize();

        // Counts the bytes before the first zero in szMsg. Anything above 255 is refused, because
        // one byte of the 256-byte field must stay free for the terminator.
        int szMsglen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMsg);

        if (255 < szMsglen)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szMsg, szMsglen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The condition is constant, so a zero terminator byte is always written after the
        // characters. unpack depends on that byte.
        if (256 == 256)
        {
            iRet = destBuf.writeUInt8(0);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // The length prefix covers the bytes written after it. For "OK", writing two characters
        // plus the terminator gives reserved1 = 3. With the buffer starting empty, that 3 lands at
        // offset 20, right after the five integers.
        reserved1 = destBuf.getUsedSize() - attrLenBegin1;

        // This overload writes at the offset saved in varLenBegin1 and leaves the write position
        // where the string ended.
        iRet = destBuf.writeUInt32((UInt32)reserved1, varLenBegin1);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /*
    * @brief 从网络序buf解包到主机序变量中
    *
    * @param srcBuf[in/out]： 网络序缓冲区,返回后its_pos向后偏移已经解包的长度,proc_size记录解包长度
    * @param cutOff[in]： 解包时的版本号
    * @return 解包成功返回0 ,失败返回<0
    */
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Unlike the pack wrapper, this wrapper copies the consumed byte count into usedSize even
        // when decoding fails partway.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iRet);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBalance);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGen_balance);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iFirst_save);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iSave_amt);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The 4-byte length read here is the prefix that pack backfills, and it counts the
        // terminator.
        UInt32 szMsgLen = 0;

        iRet = srcBuf.readUInt32(ref szMsgLen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Refuses a prefix larger than the unread bytes, so readCString never runs past size.
        if (szMsgLen > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // szMsg holds 256 bytes, so a prefix above 256 cannot fit and is rejected before any copy.
        if (szMsgLen > szMsg.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        // A length of 0 is refused because the encoding always includes at least the terminator
        // byte.
        if (0 + 1 > szMsgLen)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szMsg, (int)szMsgLen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The last byte copied must be the terminator written by pack. For example, prefix 3 with
        // bytes 'O','K',0 passes.
        if (0 != szMsg[szMsgLen-1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Catches an embedded zero. For bytes 'O',0,'K',0 with prefix 4, cstrlen gives 1, so 1 + 1
        // = 2 ≠ 4 and decoding fails.
        int nszMsgLen_1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMsg) + 1;
        if (szMsgLen != nszMsgLen_1)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        return iRet;
    }

    /*
    * @brief 直接将内存dump到buff中
    *
    * @param dstbuff[in/out]： 目标缓冲区，返回后its_pos向后偏移即使用缓冲区的长度
    * @param cutOff[in]： 解包时的版本号
    * @return 成功返回0 ,失败返回<0
    */
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the same five integers as unpack, but with the buffer's endian handling disabled
    /// first. The change is made on the TdrReadBuf the caller passed in.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iRet);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBalance);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGen_balance);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iFirst_save);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iSave_amt);		

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // load reads no length prefix. It always takes a full 256-byte message field, so its input
        // layout differs from what pack produces.
        int szMsgLen = 256;

        iRet = srcBuf.readCString(ref szMsg, (int)szMsgLen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /*
    * @brief 将成员变量的值以可视化的方式打印
    *
    * @param destBuf[in/out]： 描述结果的缓冲区，返回后its_pos向后偏移即使用缓冲区的长度
    * @param indent[in]：　可视化采用层次缩进，表示层次关系　
    * @param isplt[in]：　描述内容的分隔符
    * @return 打印成功返回0，失败返回<0
    */
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Fields are printed in wire order, each labelled with its bracketed name. Output stops at the
    /// first field whose print fails, and whatever was already appended stays in destBuf.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBalance]", "{0:d}", iBalance);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGen_balance]", "{0:d}", iGen_balance);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirst_save]", "{0:d}", iFirst_save);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSave_amt]", "{0:d}", iSave_amt);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMsg]", szMsg);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// 取定长打包后len信息的起始位置
    /// </summary>
    /// <param name="buffer">存储区</param>
    /// <param name="size">存储区长度</param>
    /// <param name="sizeInfo">len信息所采用的字节数数值形式定义为0:0字节 1:1字节 2:2字节 4:4字节</param>
    /// <returns>成功：TDR_NO_ERROR 失败：错误码，详见tdr_error.cs</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        // Unlike the other byte[] wrappers, this one does not test buffer for null before reading
        // its length.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// 取定长打包后len信息的起始位置
    /// </summary>
    /// <param name="srcBuf">存储区</param>
    /// <param name="sizeInfo">len信息所采用的字节数数值形式定义为0:0字节 1:1字节 2:2字节 4:4字节</param>
    /// <returns>成功：TDR_NO_ERROR 失败：错误码，详见tdr_error.cs</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // This record defines no size-info field, so this method always reports that size info is
        // not set and leaves sizeInfo untouched.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    public Int32	iRet;	
    public Int32	iBalance;	
    public Int32	iGen_balance;	
    public Int32	iFirst_save;	
    public Int32	iSave_amt;	
    /// <summary>
    /// A fixed-size byte array, not a string. pack reads it up to its first zero byte, and unpack
    /// and load overwrite it in place.
    /// </summary>
    public byte[]	szMsg;	

    public  JSON_QQ_GETBANLANCE_RSP()
    {
        // unpack bounds the incoming length by this array's length and load reads 256 bytes into
        // it, so replacing szMsg with a shorter array would make those length checks fail.
        szMsg = new byte[256];
    }
};
}
