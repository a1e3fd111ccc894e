/*
 * Four fixed-layout protocol messages, each implementing tsf4g_csharp_interface on top of the
 * tsf4g_tdr_csharp buffer types: one reply holding a signed result and two unsigned values, and
 * three messages holding a single byte each. Every class follows the same path. A byte[] overload
 * of pack, unpack or load checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it
 * to the buffer overload. That overload normalizes cutVer, then writes or reads the fields in
 * declaration order and stops at the first error code. visualize turns the fields into text
 * through TdrBufUtil.printVariable, and getSizeInfo always reports that no size info is set.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
    ///
    /// tag_sc_pkg_select_item_new_rsp_t
    /// descriptions: 体力道具使用结果
    /// 
    public class SC_PKG_SELECT_ITEM_NEW_RSP : tsf4g_csharp_interface
    {
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. They are
    /// static, so they are shared by all instances of this class, and with both at 1 the normalized
    /// cutVer is 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 
        public SC_PKG_SELECT_ITEM_NEW_RSP()
        {
        }

        /// <summary>
        /// The field iRet has the same name as the local status variable in pack, unpack and load,
        /// so those methods write this.iRet to reach the field rather than the local error code.
        /// </summary>
        public Int32 iRet;
        ///
        /// 使用结果
        ///
        public UInt32 dwSeq; 
        ///
        /// 使用的物品序列
        ///
        public UInt32 dwType; 
        ///
        /// 物品类型
        ///
        
        public TdrError.ErrorType construct()
        {
            // construct assigns no field and only returns TDR_NO_ERROR, so iRet, dwSeq and dwType
            // keep the C# default of zero until they are set or read from a buffer.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        /// <summary>
        /// Any of three conditions returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is
        /// written: a null array, an empty array, or a size larger than the array. A size smaller
        /// than the array is accepted and passed to TdrWriteBuf together with the array.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only when every field was written. After a failed
            // write the caller's usedSize keeps its old value, and buffer is replaced only on
            // success, by whatever getBeginPtr returns.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// This overload does the actual writing. The byte[] overload and any caller that already
        /// holds a TdrWriteBuf both end up here.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION, so 0 becomes 1 and 7
	        // becomes 1. If the value is still below BASEVERSION after this step, the method
	        // returns TDR_ERR_CUTVER_TOO_SMALL before any byte is written.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // The fields go out in the order iRet, dwSeq, dwType, which is 4 + 4 + 4 = 12 bytes.
            // unpack and load read them back in that same order, so reordering these writes would
            // make every reader assign values to the wrong fields.
            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            iRet = destBuf.writeUInt32(dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            iRet = destBuf.writeUInt32(dwType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            // All three writes succeeded by this point, so the value returned here is
            // TDR_NO_ERROR.
            return iRet;
        }
        
        /// <summary>
        /// This overload makes the same array checks as pack, then delegates to the TdrReadBuf
        /// overload. Unlike pack, it sets usedSize from srcBuf.getUsedSize() whether the read
        /// succeeded or failed.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// This overload normalizes cutVer the same way pack does, then reads the fields from the
        /// current position of srcBuf.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // The fields are overwritten one by one. If reading dwSeq fails, this.iRet already
            // holds the new value while dwSeq and dwType keep their old ones, so after a failed
            // unpack the object can be partly updated.
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// load has the same checks and usedSize handling as the byte[] unpack overload. It
        /// delegates to the TdrReadBuf overload of load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the only difference from unpack: disableEndian is called on srcBuf before
            // reading, and the version checks and field order are unchanged. srcBuf is passed by
            // ref, so the call acts on the caller's own TdrReadBuf variable.
            srcBuf.disableEndian(); TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        
        /// <summary>
        /// A fresh TdrVisualBuf is created, so the string holds only this object's fields. buffer
        /// receives the text even when printing a field fails, and in that case it holds only the
        /// fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The "{0:d}" format prints decimal, so an iRet of -1 shows as -1 and a dwSeq of 300
            // as 300. Each field is labelled with its bracketed name, and indent and separator are
            // passed to printVariable unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
	            return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
	            return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
	            return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// This overload checks the array length and size against each other, then builds a
        /// TdrReadBuf and delegates. The overload below returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// whatever it is given, so a valid array also ends in that error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// This overload ignores srcBuf and never writes sizeInfo, so the caller's sizeInfo keeps
        /// its previous value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    ///
    /// tag_cs_pkg_set_hpswitch_req_t
    /// descriptions: 设置体力上限
    /// 
    public class CS_PKG_SET_HPSWITCH_REQ : tsf4g_csharp_interface
    {
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 
        public CS_PKG_SET_HPSWITCH_REQ()
        {
        }

        /// <summary>
        /// bValue is this request's only field and travels as one unsigned byte. pack and unpack do
        /// no range check on it, so values other than the documented 0 and 1 are sent and received
        /// unchanged.
        /// </summary>
        public byte bValue;
        ///
        /// 0:不自动补充体力; 1:自动补充体力
        ///
        
        public TdrError.ErrorType construct()
        {
            // construct leaves bValue at its default of 0 and only reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            // The wrapper works as in the item reply: the array is checked first, then buffer and
            // usedSize are updated only when the single byte was written.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // As in the other messages, 0 or any value above 1 becomes 1 here. The later too-small
	        // check fails only if the normalized cutVer is below BASEVERSION.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // A successful pack writes exactly one byte, so after it succeeds usedSize comes from
            // a buffer that advanced by that one byte.
            iRet = destBuf.writeUInt8(bValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            // usedSize is taken from srcBuf even when the read fails.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // unpack reads a single byte into bValue. If the read fails, bValue keeps its previous
            // value.
            iRet = srcBuf.readUInt8(ref bValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Like every load here, this calls disableEndian on the caller's TdrReadBuf before
            // reading the same single byte that unpack reads.
            srcBuf.disableEndian(); TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            iRet = srcBuf.readUInt8(ref bValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            // A new TdrVisualBuf is used on every call, so repeated calls do not accumulate text.
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The "0x{0:x2}" format prints two lowercase hex digits, so a bValue of 1 shows as
            // 0x01 and 255 as 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bValue]", "0x{0:x2}", bValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
	            return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// This overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    ///
    /// tag_sc_pkg_set_hpswitch_rsp_t
    /// descriptions: 设置体力上限响应包
    /// 
    public class SC_PKG_SET_HPSWITCH_RSP : tsf4g_csharp_interface
    {
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 
        public SC_PKG_SET_HPSWITCH_RSP()
        {
        }

        /// <summary>
        /// bRet is the reply's only field, one unsigned byte. Nothing here checks it, so a received
        /// value such as 7 is stored as it arrived and callers must handle it themselves.
        /// </summary>
        public byte bRet;
        ///
        /// 0:成功;1:失败
        ///
        
        public TdrError.ErrorType construct()
        {
            // construct sets nothing, so an unread reply has bRet equal to 0.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            // A write buffer over the first size bytes of the array. buffer and usedSize change
            // only after a successful pack.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // cutVer is normalized to 1 for any input, for example 3 becomes 1, before the single
	        // field is written.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // This reply packs to one byte. A failed write returns its error code, and the byte[]
            // wrapper then leaves usedSize unchanged.
            iRet = destBuf.writeUInt8(bRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            // unpack goes through the same array checks, then reports srcBuf.getUsedSize() in
            // usedSize regardless of the result.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // bRet is overwritten only when the read succeeds. On failure the method returns
            // before any other work.
            iRet = srcBuf.readUInt8(ref bRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to srcBuf first. After that, the version handling and the
            // one-byte read match unpack.
            srcBuf.disableEndian(); TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            iRet = srcBuf.readUInt8(ref bRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The caller's string is replaced with the rendered text even if printVariable reports
            // an error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // bRet is rendered as hex, so the value 1 appears as 0x01.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRet]", "0x{0:x2}", bRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
	            return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// This overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, which makes the byte[]
        /// overload return it too once its length checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    ///
    /// tag_cs_pkg_get_weekprize_req_t
    /// descriptions: 获取周冲刺奖励协议
    /// 
    public class CS_PKG_GET_WEEKPRIZE_REQ : tsf4g_csharp_interface
    {
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 
        public CS_PKG_GET_WEEKPRIZE_REQ()
        {
        }

        /// <summary>
        /// bPad is the request's only content, and it is written and read like any other byte. A
        /// packed request is therefore always exactly one byte, whatever value bPad holds.
        /// </summary>
        public byte bPad;
        
        public TdrError.ErrorType construct()
        {
            // construct leaves bPad at 0 and returns TDR_NO_ERROR.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            // Invalid arrays are rejected before TdrWriteBuf is built. On success, buffer is
            // replaced by getBeginPtr and usedSize by getUsedSize.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // The usual normalization runs here: 0 or anything above CURRVERSION becomes 1.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // The single byte bPad is the whole payload for this request.
            iRet = destBuf.writeUInt8(bPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            // The read buffer is limited to size bytes of the array, and usedSize is filled from
            // it after the call, whether the read succeeded or failed.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            // One byte is read into bPad. A failure leaves bPad as it was and returns the error.
            iRet = srcBuf.readUInt8(ref bPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // As in the other classes, load differs from unpack only by calling disableEndian on
            // the buffer before the byte is read.
            srcBuf.disableEndian(); TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            
            iRet = srcBuf.readUInt8(ref bPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
            }
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The string overload collects output in a new TdrVisualBuf and hands its text back
            // through buffer.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // bPad is shown as two hex digits, so 0 prints as 0x00.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPad]", "0x{0:x2}", bPad);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
	            return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        // There is no size info for this request: the method always returns
	        // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
