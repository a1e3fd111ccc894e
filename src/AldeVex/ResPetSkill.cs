/*
 * Holds one record made of an ID, three zero-terminated byte strings and two trailing 32-bit
 * values, and converts it to and from TDR buffers. pack writes the fields in declaration order.
 * Each string gets a 4-byte length prefix, which is reserved first and filled in once the string
 * and its zero terminator are written. unpack reads that same layout back and checks each prefix
 * against the bytes remaining, the 128-byte arrays and the terminator. load reads a layout without
 * prefixes, where each string is read with a fixed count of 128. Each byte[] overload wraps the
 * caller's array and delegates to the overload that takes the buffer object.
 */
namespace AldeVex {
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Every method returns a TdrError.ErrorType, where TDR_NO_ERROR (compared as 0 throughout)
    /// means success. The first step that fails ends the method at once and its code is passed up
    /// unchanged.
    /// </summary>
    public class ResPetSkill : tsf4g_csharp_interface{
        /**
        * @brief 成员变量
        */
        public uint dwID;
        /// <summary>
        /// The three string arrays are each 128 bytes and hold zero-terminated text. pack refuses
        /// 128 or more bytes before the first zero, so at most 127 text bytes plus the terminator
        /// are written.
        /// </summary>
        public byte[] szSkillName;
        public byte[] szIconName;
        public byte[] szDesc;
        /// <summary>
        /// dwStartID and then dwMaxLevel follow the three strings in every layout, always in this
        /// order.
        /// </summary>
        public uint dwStartID;
        public uint dwMaxLevel;
        /**
        *constructor
        */
        public ResPetSkill (){ 
            // Allocated here so that unpack and load have fixed arrays to read into. unpack
            // compares each incoming length with these array lengths, so resizing an array changes
            // the largest string it accepts.
            szSkillName = new byte[128];
            szIconName = new byte[128];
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
            // The constructor already allocates all the arrays, so there is nothing left to set up
            // and this always reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                        return iRet;
        }
        /// <summary>
        /// Wraps the caller's array, limited to size bytes, in a write buffer. buffer and usedSize
        /// are assigned only on success, so after a failure usedSize keeps whatever value the
        /// caller passed in.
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
                // Taken back from the write buffer's begin pointer rather than assumed unchanged,
                // so the caller ends up holding the array the bytes were written into.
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
            
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. For example,
            // both 0 and 5 become 1.
            if(( cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt32(this.dwID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // Notes where the 4-byte length prefix belongs and reserves it. The prefix is patched
            // after the string is written, because only then is the length known.
            dstLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if(0 != iRet)
            {
                return iRet;
            }
            
            dstBegin = destBuf.getUsedSize();
            // The length is measured up to the first zero byte. A result of 128 or more would
            // leave no room for a terminator inside the field, so the record is refused.
            stringBufSize = TdrTypeUtil.cstrlen(this.szSkillName);
            if(stringBufSize >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(this.szSkillName, stringBufSize);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // The terminator is written separately and lies after dstBegin, so the prefix counts
            // it. A 3-byte name gives a prefix of 4.
            iRet = destBuf.writeUInt8( 0);
            if(0 !=iRet)
            {
                return iRet;
            }
            int nSubEntryLen;
            nSubEntryLen = destBuf.getUsedSize() - dstBegin;
            // Writes into the reserved slot at dstLenPos. Later fields still go after the
            // terminator, because the used size was already advanced past it.
            iRet = destBuf.writeUInt32( (uint)nSubEntryLen, dstLenPos);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // szIconName goes through the same reserve, measure, write, terminate and patch
            // sequence as szSkillName.
            dstLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if(0 != iRet)
            {
                return iRet;
            }
            
            dstBegin = destBuf.getUsedSize();
            stringBufSize = TdrTypeUtil.cstrlen(this.szIconName);
            if(stringBufSize >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(this.szIconName, stringBufSize);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8( 0);
            if(0 !=iRet)
            {
                return iRet;
            }
            
            nSubEntryLen = destBuf.getUsedSize() - dstBegin;
            iRet = destBuf.writeUInt32( (uint)nSubEntryLen, dstLenPos);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // szDesc, the third string, uses the same sequence.
            dstLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if(0 != iRet)
            {
                return iRet;
            }
            
            dstBegin = destBuf.getUsedSize();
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
            
            iRet = destBuf.writeUInt8( 0);
            if(0 !=iRet)
            {
                return iRet;
            }
            
            nSubEntryLen = destBuf.getUsedSize() - dstBegin;
            iRet = destBuf.writeUInt32( (uint)nSubEntryLen, dstLenPos);
            if(0 != iRet)
            {
                return iRet;
            }
            // The trailing values carry no prefix, because their fixed 4-byte width is all that
            // unpack needs.
            iRet = destBuf.writeUInt32(this.dwStartID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwMaxLevel);
            if(0 != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so it reports the offset
        /// where reading stopped.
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
        /// Reads the layout that pack writes. Fields are filled in place as they are read, so a
        /// failure part-way leaves the earlier fields holding new values and the later ones their
        /// old values.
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
            iRet = srcBuf.readUInt32(ref this.dwID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            // Before any string byte is read, the prefix must be at least 1, no more than the
            // bytes left in srcBuf, and no more than the 128-byte array.
            uint szSkillNameSizeInfo = 0;
            iRet = (TdrError.ErrorType)srcBuf.readUInt32(ref szSkillNameSizeInfo);
            if(0 != iRet)
            {
                return iRet;
            }
            if(szSkillNameSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if((int)szSkillNameSizeInfo > this.szSkillName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if( 1 > szSkillNameSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szSkillName, (int)szSkillNameSizeInfo);
            if(0 != iRet)
            {
                return iRet;
            }
            // The last byte read must be the zero terminator that pack appends.
            if(this.szSkillName[(int)szSkillNameSizeInfo-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // cstrlen plus one must equal the prefix, which rejects a zero appearing earlier in
            // the field. For example, a prefix of 4 holding 'a', 'b', 0, 0 gives 3 and fails with
            // TDR_ERR_STR_LEN_CONFLICT.
            srcBegin = TdrTypeUtil.cstrlen(this.szSkillName)+1;
            if (szSkillNameSizeInfo != (uint)srcBegin)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szIconName gets the same four checks and the same terminator tests as szSkillName.
            uint szIconNameSizeInfo = 0;
            iRet = (TdrError.ErrorType)srcBuf.readUInt32(ref szIconNameSizeInfo);
            if(0 != iRet)
            {
                return iRet;
            }
            if(szIconNameSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if((int)szIconNameSizeInfo > this.szIconName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if( 1 > szIconNameSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szIconName, (int)szIconNameSizeInfo);
            if(0 != iRet)
            {
                return iRet;
            }
            if(this.szIconName[(int)szIconNameSizeInfo-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            srcBegin = TdrTypeUtil.cstrlen(this.szIconName)+1;
            if (szIconNameSizeInfo != (uint)srcBegin)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szDesc gets the same checks again, against its own 128-byte array.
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
            if(this.szDesc[(int)szDescSizeInfo-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            srcBegin = TdrTypeUtil.cstrlen(this.szDesc)+1;
            if (szDescSizeInfo != (uint)srcBegin)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The trailing fixed-width values are read with no further checks.
            iRet = srcBuf.readUInt32(ref this.dwStartID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwMaxLevel);
            if(0 != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Has the same wrapper shape as unpack, so usedSize is set whether or not load succeeds.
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
        /// Reads a layout with no length prefixes. Each string is read with a fixed count of 128,
        /// equal to the array size, instead of a count taken from the data.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on srcBuf before any read. unpack makes no such call, so the two readers
            // differ in this setting as well as in how strings are laid out.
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
            
            iRet = srcBuf.readUInt32(ref this.dwID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            
            {
                iRet = srcBuf.readCString(ref this.szSkillName, 128);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            {
                iRet = srcBuf.readCString(ref this.szIconName, 128);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            {
                iRet = srcBuf.readCString(ref this.szDesc, 128);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = srcBuf.readUInt32(ref this.dwStartID);
            if(0 != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwMaxLevel);
            if(0 != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands its contents back through buffer, even
        /// when a field fails to print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints one labelled line per field in declaration order. Each do/while(false) block runs
        /// exactly once and only scopes one field's print.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do {
                    // Integers use the {0:d} decimal format, while the string fields go through
                    // printString with their byte arrays.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    {
                        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillName]", this.szSkillName);
                        if(iRet != 0)
                        {
                            return iRet;
                        }
                    }
                } while(false);
            
            do {
                    {
                        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", this.szIconName);
                        if(iRet != 0)
                        {
                            return iRet;
                        }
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
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartID]", "{0:d}", this.dwStartID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                } while(false);
            
            do {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxLevel]", "{0:d}", this.dwMaxLevel);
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
            // Checks the array length and size before wrapping the array, then passes the work to
            // the TdrReadBuf overload.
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
            // This record defines no size field, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
}
