/*
 * Holds the reply to a draw-all-public-mail request, and converts it between the object and a TDR
 * byte stream. The stream has three header values (result, send type and count), then two blocks
 * of dwCount 32-bit entries, then three current totals. pack and unpack cap dwCount at 30, which
 * matches the two arrays made in the constructor, and move only dwCount entries of each array.
 * load always reads all 30 slots of both arrays. visualize prints the fields in stream order, and
 * the byte[] overloads only validate and wrap the array before delegating.
 */
namespace PKGMETA
{	// 一键领取物品返回
    public class SC_PKG_MAIL_DRAW_ALL_RSP : tsf4g_csharp_interface
    {
	

	    /// <summary>
	    /// Every method has a local status variable with the same name, so the methods reach this
	    /// field as this.iRet.
	    /// </summary>
	    public int iRet;					// 领取结果0:成功；其他值表示出错码
	    public uint dwSendType;					// 发放方式0：金币；1：钻石；2：HP
	    /// <summary>
	    /// Sets how many entries of both arrays pack, unpack and visualize handle. Those three
	    /// methods return TDR_ERR_REFER_SURPASS_COUNT when it is above 30.
	    /// </summary>
	    public uint dwCount;					// 项目个数，如果为0则表示：没有公邮可以领取
	    /// <summary>
	    /// Paired by index with AcsItemSeq. Both arrays are bounded by the same dwCount, but the
	    /// stream writes them as two separate blocks.
	    /// </summary>
	    public uint[] MailIdList;					// 邮件ID,用于删除指定邮件
	    public uint[] AcsItemSeq;					// 领取道具者，表示由哪个角色领取物品
	    public uint dwCurGold;					// 领取之后当前金币数
	    public uint dwCurDiamond;					// 领取之后当前钻石数
	    public uint dwCurHP;					// 领取之后当前体力值

	    public SC_PKG_MAIL_DRAW_ALL_RSP()
	    {
		    // Both arrays are fixed at 30 slots, the same bound that every dwCount check uses. A
		    // shorter array would be indexed past its end by counts the checks still allow.
		    MailIdList = new uint[30];
		    AcsItemSeq = new uint[30];
	    }


        /// <summary>
        /// The version constants behave as in the request: every cutVer clamps to 1, so the field
        /// layout never varies with cutVer.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// 用户结构体的构造函数
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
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

            // On success usedSize is 24 + 8 * dwCount bytes, for example 40 for dwCount 2. On
            // failure buffer and usedSize keep the caller's values.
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
            // A cutVer of 0 or above 1 becomes 1, and 1 stays 1, so the base-version check below
            // cannot fail.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
		

			int index;

			// this.iRet is the result field being packed, while the bare iRet holds the status of
			// each write.
			iRet = destBuf.writeInt32(this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// The count goes into the stream before the arrays because the reader uses it to know
			// how many entries follow each block.
			iRet = destBuf.writeUInt32(dwCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		


			// A count above 30 returns here, after the three header values are already in destBuf.
			if (30 < dwCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only slots 0 to dwCount-1 are written, so slots past the count are never sent.
			for( index = 0; index < dwCount; ++index)
			{
				iRet = destBuf.writeUInt32(MailIdList[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			// AcsItemSeq is held to the same bound, since it also uses dwCount.
			if (30 < dwCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Written only after the whole MailIdList block. A reader must take all mail IDs
			// before any AcsItemSeq entry.
			for( index = 0; index < dwCount; ++index)
			{
				iRet = destBuf.writeUInt32(AcsItemSeq[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			// The three totals follow both arrays, so they start 12 + 8 * dwCount bytes into the
			// stream, for example at 28 when dwCount is 2.
			iRet = destBuf.writeUInt32(dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt32(dwCurHP);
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
            // Performs the same array and size checks as pack, but here the buffer is read rather
            // than written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it reports how far reading got.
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
	
		

			int index;

			// The fields are read in the same order pack writes them, because the stream carries
			// only values, with no tags.
			iRet = srcBuf.readInt32(ref this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// The count must be read before the arrays, because it decides how many entries each
			// block holds.
			iRet = srcBuf.readUInt32(ref dwCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		


			// Checked before the loop so that the 30-slot arrays are never indexed past their end.
			if (30 < dwCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Fills slots 0 to dwCount-1. Later slots keep whatever they held before this call.
			for( index = 0; index < dwCount; ++index)
			{
				iRet = srcBuf.readUInt32(ref MailIdList[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			if (30 < dwCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for( index = 0; index < dwCount; ++index)
			{
				// Starts right after the last mail ID, at byte offset 12 + 4 * dwCount.
				iRet = srcBuf.readUInt32(ref AcsItemSeq[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			// These totals are read from the stream, not derived from the arrays.
			iRet = srcBuf.readUInt32(ref dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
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
	
		

			int index;

			// load reads the same three header values as unpack, in the same order.
			iRet = srcBuf.readInt32(ref this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		

			// Unlike unpack, this reads all 30 slots of each array whatever dwCount holds, and
			// never checks dwCount. load therefore consumes a fixed 264 bytes: 12 for the header,
			// 240 for the arrays and 12 for the totals.
			for( index = 0; index < 30; ++index)
			{
				iRet = srcBuf.readUInt32(ref MailIdList[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			for( index = 0; index < 30; ++index)
			{
				iRet = srcBuf.readUInt32(ref AcsItemSeq[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			// Because of that fixed layout, the totals start at offset 252, whatever the count.
			iRet = srcBuf.readUInt32(ref dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readUInt32(ref dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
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
            // if formatting stops part way.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	
		

			int index;

			// Prints the result field, not the local status variable.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendType]", "{0:d}", dwSendType);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", dwCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		


			// A count above 30 returns here, after the three header lines are already printed.
			if (30 < dwCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Prints the [MailIdList] label with the count. Each entry then follows with a leading
			// space, and the separator ends the list. For example, dwCount 2 with IDs 5 and 9 adds
			// " 5 9" and then the separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[MailIdList]", dwCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			for( index = 0; index < dwCount; ++index)
			{
				iRet = destBuf.sprintf(" {0:d}", MailIdList[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			iRet = destBuf.sprintf("{0}", separator);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			if (30 < dwCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Same layout for AcsItemSeq, again limited to dwCount entries.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AcsItemSeq]", dwCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			for( index = 0; index < dwCount; ++index)
			{
				iRet = destBuf.sprintf(" {0:d}", AcsItemSeq[index]);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					return iRet;
			}
			iRet = destBuf.sprintf("{0}", separator);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// The totals are printed last, in the order they take in the stream.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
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
