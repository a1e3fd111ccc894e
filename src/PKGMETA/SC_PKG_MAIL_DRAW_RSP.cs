/*
 * Holds the reply to drawing one public mail, and converts it between the object and a TDR byte
 * stream. Every field is a fixed 32-bit value, so pack, unpack and load each move seven values in
 * declaration order, 28 bytes in all, and visualize prints those same seven. The byte[] overloads
 * check the array, wrap it in a read or write buffer limited to size bytes, and delegate. The
 * buffer overloads that pack or read clamp cutVer first. load differs from unpack only in
 * switching off srcBuf's endian handling before reading.
 */
namespace PKGMETA
{	// 公邮领取返回
    public class SC_PKG_MAIL_DRAW_RSP : tsf4g_csharp_interface
    {
	

	    /// <summary>
	    /// Every method has a local status variable with the same name, so the methods use
	    /// this.iRet for the field.
	    /// </summary>
	    public int iRet;					// 领取结果0:成功；其他值表示出错码
	    public uint dwSendType;					// 发放方式0：金币；1：钻石；2：HP
	    /// <summary>
	    /// Third value in the stream, at byte offset 8.
	    /// </summary>
	    public uint dwMailId;					// 邮件ID,用于删除指定邮件
	    /// <summary>
	    /// Fourth value, at byte offset 12.
	    /// </summary>
	    public uint dwAcsItemSeq;					// 领取道具者，表示由哪个角色领取物品
	    /// <summary>
	    /// The three totals take offsets 16, 20 and 24.
	    /// </summary>
	    public uint dwCurGold;					// 领取之后当前金币数
	    public uint dwCurDiamond;					// 领取之后当前钻石数
	    public uint dwCurHP;					// 领取之后当前体力值

	    /// <summary>
	    /// With no array fields, nothing is allocated here, and every field starts at zero.
	    /// </summary>
	    public SC_PKG_MAIL_DRAW_RSP()
	    {
	    }


        /// <summary>
        /// The version constants behave as in the other messages: every cutVer clamps to 1, so the
        /// layout never varies.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// 用户结构体的构造函数
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Sets no field and only reports success.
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
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // On success usedSize is always 28. On failure buffer and usedSize keep the caller's
            // values.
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
            // A cutVer of 0 or above 1 becomes 1, and 1 stays 1, so the check below cannot fail
            // with these constants.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
		

			// this.iRet is the result field being sent, while the bare iRet is the status of each
			// write.
			iRet = destBuf.writeInt32(this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// The write order must match unpack and load exactly, because the stream holds bare
			// values with no tags.
			iRet = destBuf.writeUInt32(dwMailId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwAcsItemSeq);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwCurHP);
			// Any failed write returns at once, and the values already written stay in destBuf.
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
            // Performs the same array and size checks as pack, applied to the source array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it shows how many bytes were consumed
            // before the error.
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
	

			// Reads into the result field, not into the local status variable.
			iRet = srcBuf.readInt32(ref this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// Read third, matching the position where pack wrote it.
			iRet = srcBuf.readUInt32(ref dwMailId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwAcsItemSeq);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// After this last read a full unpack has consumed 28 bytes.
			iRet = srcBuf.readUInt32(ref dwCurHP);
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
			// Switches off srcBuf's endian handling before any read. Nothing here switches it back
			// on for the caller's buffer.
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
	

			// Same seven reads in the same order as unpack. Only the endian setting above differs.
			iRet = srcBuf.readInt32(ref this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwMailId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwAcsItemSeq);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// Like unpack, load stops at the first failed read and returns its error.
			iRet = srcBuf.readUInt32(ref dwCurHP);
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
            // if formatting fails part way.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	

			// Each field is printed in decimal under its bracketed name, in stream order. indent
			// and separator are passed to printVariable unchanged.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendType]", "{0:d}", dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMailId]", "{0:d}", dwMailId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAcsItemSeq]", "{0:d}", dwAcsItemSeq);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// The first print error stops the method, so the later fields are missing from the
			// text.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurHP]", "{0:d}", dwCurHP);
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
            // Checks only the array length and size, then delegates, so the result is either the
            // invalid-buffer error or the not-set error.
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
