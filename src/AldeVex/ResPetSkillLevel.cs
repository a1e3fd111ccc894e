/*
 * Holds a record made of an ID, one zero-terminated description and seven signed 32-bit values,
 * and converts it to and from TDR buffers. pack writes the fields in declaration order, putting a
 * 4-byte length prefix before the description; the prefix is reserved first and patched once the
 * text and its zero byte are written. unpack reads the same layout and checks that prefix against
 * the bytes remaining, the 128-byte array and the terminator. load reads a layout without the
 * prefix, taking the description with a fixed count of 128. Each byte[] overload wraps the
 * caller's array and delegates to the overload that takes the buffer object.
 */
namespace AldeVex {
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Every method returns a TdrError.ErrorType where 0 (TDR_NO_ERROR) means success, and it stops
    /// at the first step that returns anything else.
    /// </summary>
    public class ResPetSkillLevel : tsf4g_csharp_interface{
        /**
        * @brief 成员变量
        */
        public int iID;
        /// <summary>
        /// A 128-byte zero-terminated buffer. pack accepts at most 127 bytes before the first zero.
        /// </summary>
        public byte[] szDesc;
        /// <summary>
        /// The seven integers from iSkillType to iFlag follow szDesc in every layout, in
        /// declaration order.
        /// </summary>
        public int iSkillType;
        public int iSubType;
        public int iProbability;
        public int iCondition;
        public int iScoreIncrease;
        public int iBagScoreIncrease;
        public int iFlag;
        /**
        *constructor
        */
        public ResPetSkillLevel (){ 
            // unpack measures incoming description lengths against this array's length, so its
            // size sets the largest description accepted.
            szDesc = new byte[128];
        }
        /**
        * @brief: TDR元数据描述接口
        */
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /**
        * @brief: 初始化函数
        * @return: 0 if success,otherwise return error code
        */
        public TdrError.ErrorType construct()
        {
            // Only szDesc needs setting up, and the constructor already does that, so this just
            // reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                        return iRet;
        }
        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds; on failure both are left as
        /// the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( buffer==null ||(buffer.GetLength(0) == 0) || ((int)size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
                        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (iRet == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
                        int dstBegin;
                        int dstLenPos;
                        int stringBufSize;
            
            // Zero or any value above CURRVERSION becomes CURRVERSION, so for example a cutVer of
            // 3 is handled as 1.
            if(( cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(this.iID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // Reserves the 4-byte prefix slot and remembers its offset, so the length can be
            // written once the description has been emitted.
            dstLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if(0 != iRet)
            {
                return iRet;
            }
            
            dstBegin = destBuf.getUsedSize();
            // A length of 128 or more would leave the field with no terminator, so pack stops with
            // TDR_ERR_STR_LEN_TOO_BIG.
            stringBufSize = TdrTypeUtil.cstrlen(this.szDesc);
            if(stringBufSize >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(this.szDesc, stringBufSize);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // The zero byte is counted in the prefix. An empty description still writes one byte
            // and a prefix of 1.
            iRet = destBuf.writeUInt8( 0);
            if(0 !=iRet)
            {
                return iRet;
            }
            int nSubEntryLen;
            nSubEntryLen = destBuf.getUsedSize() - dstBegin;
            // Patches the slot at dstLenPos in place; the integers that follow are written after
            // the terminator.
            iRet = destBuf.writeUInt32( (uint)nSubEntryLen, dstLenPos);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // The seven integers need no prefixes, because each has a fixed width of 4 bytes.
            iRet = destBuf.writeInt32(this.iSkillType);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iSubType);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iProbability);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iCondition);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iScoreIncrease);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iBagScoreIncrease);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iFlag);
            if(0 != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// usedSize is assigned even on failure, showing how far reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( buffer == null ||(buffer.GetLength(0) == 0) || ((int)size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
                        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,  cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads pack's layout back into this object, field by field. An error part-way leaves the
        /// fields read so far replaced and the rest unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
                        int srcBegin;
            
            if(( cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // The prefix is checked against the bytes left, the 128-byte array and a minimum of 1,
            // before any text is read.
            uint szDescSizeInfo = 0;
            iRet = (TdrError.ErrorType)srcBuf.readUInt32(ref szDescSizeInfo);
            if(0 != iRet)
            {
                return iRet;
            }
            if(szDescSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if((int)szDescSizeInfo > this.szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if( 1 > szDescSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szDesc, (int)szDescSizeInfo);
            if(0 != iRet)
            {
                return iRet;
            }
            // The final byte covered by the prefix has to be the zero terminator.
            if(this.szDesc[(int)szDescSizeInfo-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The measured length plus one must match the prefix. A prefix of 5 holding "abc"
            // followed by two zeros measures 4 and fails with TDR_ERR_STR_LEN_CONFLICT.
            srcBegin = TdrTypeUtil.cstrlen(this.szDesc)+1;
            if (szDescSizeInfo != (uint)srcBegin)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The remaining integers are read in the same order that pack writes them.
            iRet = srcBuf.readInt32(ref this.iSkillType);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iSubType);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iProbability);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCondition);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iScoreIncrease);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBagScoreIncrease);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iFlag);
            if(0 != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Wraps the array the same way unpack does, and sets usedSize whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( buffer==null ||(buffer.GetLength(0) == 0) || ((int)size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
                        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the layout without a prefix. szDesc is read with a fixed count of 128, the array
        /// size, rather than a length taken from the data.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on srcBuf before any read. unpack does not make this call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if(( cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref this.iID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            
            {
                iRet = srcBuf.readCString(ref this.szDesc, 128);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // After the description, load reads the same seven integers in the same order as
            // unpack.
            iRet = srcBuf.readInt32(ref this.iSkillType);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iSubType);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iProbability);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCondition);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iScoreIncrease);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBagScoreIncrease);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iFlag);
            if(0 != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// The string in buffer is replaced by the visual buffer's contents even if printing
        /// stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each field as a labelled line in declaration order. Each do/while(false) block
        /// runs once and only scopes one field.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do {
                    // Integer fields use the {0:d} decimal format, and szDesc is printed through
                    // printString.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    {
                        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
                        if(iRet != 0)
                        {
                            return iRet;
                        }
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillType]", "{0:d}", this.iSkillType);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubType]", "{0:d}", this.iSubType);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProbability]", "{0:d}", this.iProbability);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCondition]", "{0:d}", this.iCondition);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScoreIncrease]", "{0:d}", this.iScoreIncrease);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBagScoreIncrease]", "{0:d}", this.iBagScoreIncrease);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlag]", "{0:d}", this.iFlag);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            return iRet;
        }
        /**
        * @brief: 获取数据报文中的结构体信息
        * @return: 0 if success, otherwise return error code
        *          sizeInfo设置长度信息
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates the array length and size before creating a read buffer for the second
            // overload.
            if(( buffer.GetLength(0) == 0 || ((int)size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this record, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
}
