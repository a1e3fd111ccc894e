/*
 * Holds the request to draw all public mail at once, and converts it between the object and a TDR
 * byte stream. pack writes dwSendType as one 32-bit value, and unpack and load read it back.
 * visualize prints the field as text. Each byte[] overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf limited to size bytes, and calls the matching buffer overload. Each
 * buffer overload that packs or reads clamps cutVer before touching the field. A successful pack
 * therefore always takes four bytes.
 */
namespace PKGMETA
{	// 一键领取公邮物品
    public class CS_PKG_MAIL_DRAW_ALL_REQ : tsf4g_csharp_interface
    {
	

	    /// <summary>
	    /// This is the only field in the stream. It is written and read as an unsigned 32-bit value
	    /// with no range check, so a value above 2 passes through unchanged.
	    /// </summary>
	    public uint dwSendType;					// 发放方式0：金币；1：钻石；2：HP

	    public CS_PKG_MAIL_DRAW_ALL_REQ()
	    {
	    }


        /// <summary>
        /// This is the lowest version accepted. Any cutVer still below it after clamping returns
        /// TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// A cutVer of 0 or above this value is replaced by it. With both constants at 1, every
        /// cutVer ends up as 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// 用户结构体的构造函数
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Sets no field and only reports success, so a new object keeps dwSendType at zero.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		    return iRet;
        }

        /// <summary>
        /// 打包一个TDR结构体，将TDR结构体的值转化成tdr_pkg协议格式
        ///  buff                 存放转化后的tdr_pkg协议
        ///  size                 TDR_PACK_META_BUFF_SIZE
        ///  usedsize             已经写入的字节数
        ///  cutVer               按照cutVer描述的metalib将dataBuf中的结构体转换成pkgBuf中的字节流，
        ///                       如果cutVer为0或者大于基准版本，按照基准版本转换
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any write. A
            // smaller size limits how much of the array the write buffer may use.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // buffer and usedSize change only on success, and then usedSize is 4. On any error the
            // caller's values stay as they were.
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // For example, a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1. Because
            // BASEVERSION is also 1, the check below cannot fail with these constants.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
		

			// Any write error, such as size leaving no room for four bytes, is returned unchanged.
			iRet = destBuf.writeUInt32(dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		

		    return iRet;
        }
        /// <summary>
        /// 解包一个TDR结构体，将tdr_pkg协议转化成TDR结构体的值格式
        ///  buff                 存放tdr_pkg协议
        ///  size                 TDR_PACK_META_BUFF_SIZE
        ///  usedsize             已经读取的字节数
		///  cutVer               按照cutVer描述的metalib将dataBuf中的结构体转换成pkgBuf中的字节流，
		///                       如果cutVer为0或者大于基准版本，按照基准版本转换
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is taken from srcBuf even when unpack fails, so the caller sees how far
            // reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	

			// Reads the same four bytes that pack writes, at the same position.
			iRet = srcBuf.readUInt32(ref dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		

		    return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

		/// <summary>
		/// 从远程主机序转化完成后载入一个TDR结构体，
		/// 只会影响字节流中存在的字段，不会影响字节序无关的字段
		///  buff                 存放转化后的tdr_pkg协议
		///  size                 TDR_PACK_META_BUFF_SIZE
		///  usedsize             已经写入的字节数
		///  cutVer               按照cutVer描述的metalib将dataBuf中的结构体转换成pkgBuf中的字节流，
		///                       如果cutVer为0或者大于基准版本，按照基准版本转换
		/// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
			// Switches off srcBuf's endian handling before any read. This is the only step that
			// differs from unpack, and nothing here switches it back on for the caller's buffer.
			srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	

			iRet = srcBuf.readUInt32(ref dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		

		    return iRet;
        }
        /// <summary>
        /// 对齐可视化一个TDR结构体
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh visual buffer is made on each call. Its text goes back through buffer even
            // when formatting fails part way.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	

			// Prints the field under the label [dwSendType] in decimal, passing indent and
			// separator through to printVariable.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendType]", "{0:d}", dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		

		    return iRet;
        }
		/// <summary>
		/// 获取SIZEINFO描述的字节数,
		/// 将buffer的缓冲区中类型为FieldName的长度信息读出，
		/// 并写入tdr内部管理的信息
		/// </summary>
		/// <param name="buffer">缓冲区的起始地址</param>
		/// <param name="size">缓冲区的最大长度</param>
		/// <param name="sizeInfo">长度信息值</param>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint	sizeInfo)
        {
            // Checks only the array length and size, then delegates. The result is therefore
            // either the invalid-buffer error or the not-set error below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

		/// <summary>
		/// 获取SIZEINFO描述的字节数
		/// 将srcBuf的缓冲区中类型为FieldName的长度信息读出，
		/// 并写入tdr内部管理的信息
		/// </summary>
		/// <param name="srcBuf">读取缓冲区</param>
		/// <param name="sizeInfo">长度信息值</param>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {

	    
		    // Returns the not-set error without reading srcBuf or changing sizeInfo.
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
