/*
 * Turns an ornament record into bytes, reads it back, and renders it as text. pack writes each
 * string with a 4-byte length prefix and writes only the used skill entries. unpack reads that
 * same layout and checks every prefix. load reads a different, fixed-width layout: each string
 * fills its whole capacity and all five skill slots are read. Every method works on the same
 * public fields. pack, unpack and load first clamp the requested version in the same way, and the
 * field order in pack and unpack must stay identical for a round trip to work.
 */
using tsf4g_tdr_csharp;
namespace AldeVex
{
    /// <summary>
    /// All fields are public and are read or overwritten in place by the methods below, so one
    /// instance holds whichever record was last unpacked or loaded.
    /// </summary>
    public class Ornament : tsf4g_csharp_interface
    {
        /// <summary>
        /// The array lengths set here are the capacities the other methods enforce. pack rejects
        /// any string whose content is as long as its array. unpack rejects any prefix larger than
        /// the array. load always reads exactly this many bytes per string and five skill values.
        /// </summary>
        public Ornament()
        {
            szOrnamentName = new byte[32];
            szOrnamentDesc = new byte[128];
            szOrnamentIcon = new byte[32];
            szOrnamentModel = new byte[32];
            SkillGroup = new uint[5];
            this.szJump = new byte[128];
        }
        
        /// <summary>
        /// Both versions are 1. After clamping, every accepted cutVer becomes 1, so no field is
        /// ever skipped for version reasons.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public int iID;
        /// <summary>
        /// The name holds at most 31 content bytes plus a zero terminator. pack refuses a length of
        /// 32 or more.
        /// </summary>
        public byte[] szOrnamentName;
        /// <summary>
        /// The description holds up to 127 content bytes plus the terminator.
        /// </summary>
        public byte[] szOrnamentDesc;
        public byte[] szOrnamentIcon;
        public byte[] szOrnamentModel;
        public int iOrnamentType;
        public int iOrnamentColor;
        public int iStartID;
        public int iMaxLevel;
        public int iCompositeFraNum;
        public int iCompositeFraId;
        public int iTaskApartRandomId;
        /// <summary>
        /// The count of SkillGroup entries in use. pack, unpack and visualize all fail with
        /// TDR_ERR_REFER_SURPASS_COUNT when it exceeds 5.
        /// </summary>
        public uint dwSkillNum;
        /// <summary>
        /// Fixed at five slots. Only the first dwSkillNum are written by pack or read by unpack, so
        /// later slots keep whatever they held before.
        /// </summary>
        public uint[] SkillGroup;
        /// <summary>
        /// The last string in every layout, with the same 128-byte capacity as the description.
        /// </summary>
        public byte[] szJump;
        
        /// <summary>
        /// Returns success without touching any field, so it does not reset a reused instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;
            return iRet;
        }
        
        /// <summary>
        /// Checks that the array is non-null, non-empty and at least size bytes long, then
        /// serializes into its first size bytes. buffer and usedSize are updated only on success,
        /// so after an error the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
             {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
             }

             // The write buffer is bounded by size, not by the array length, so output that would
             // pass size makes one of the writes fail.
             TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);

             TdrError.ErrorType	iRet = pack(ref writeBuf, cutVer);
             if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
             {
               // buffer is reassigned from the write buffer's start rather than kept as passed in,
               // so callers must use the returned reference.
               buffer = writeBuf.getBeginPtr(); 
               usedSize = writeBuf.getUsedSize();
             }
             return iRet;
        }

        /// <summary>
        /// Writes the fields in this fixed order: ID, four prefixed strings, seven ints, the skill
        /// count, the used skills, then the jump string. unpack reads in the same order, so any
        /// reordering here must be mirrored there.
        /// </summary>
        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means "current". Both 0 and anything above CURRVERSION become
            // CURRVERSION, so 0 or 7 both turn into 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
               cutVer = CURRVERSION;
            }
            // After clamping, cutVer is at most CURRVERSION, so this return fires only for a
            // nonzero cutVer below BASEVERSION.
            if (BASEVERSION > cutVer)
            {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt32((int)iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            {
            	// String encoding: note the offset, reserve 4 bytes for the length, write the
            	// bytes, add a zero, then write the byte count into the reserved slot. For "abc"
            	// that gives prefix 4 followed by 'a','b','c',0. The saved offset is taken before
            	// reserve so the back-patch lands on the slot and not on the text.
            	int iBeginUsedSize = destBuf.getUsedSize();
            	iRet = destBuf.reserve(sizeof(uint));
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            	int iBeginPos = destBuf.getUsedSize();
            	int iStrLen = TdrTypeUtil.cstrlen(this.szOrnamentName);
            	// A cstrlen of 31 gives a prefix of 32, the largest size unpack accepts for a
            	// 32-byte array. That is why 32 and above is refused here.
            	if (32 <= iStrLen)
            	{
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            	}
            
            	iRet = destBuf.writeCString(this.szOrnamentName, iStrLen);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	// The terminator is written separately because writeCString is given only the
            	// content length. unpack requires this zero as the last counted byte.
            	iRet = destBuf.writeUInt8(0);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	// This measures from just after the reserved slot, so the prefix counts content
            	// plus terminator but not itself.
            	int iStrBufSize = destBuf.getUsedSize() - iBeginPos;
            	// This overwrites the 4 reserved bytes at iBeginUsedSize instead of appending, so
            	// the used size stays at the end of the string.
            	iRet = destBuf.writeUInt32((uint)iStrBufSize, iBeginUsedSize);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            }
            
            {
            	// The same prefixed-string pattern, with the description's 128-byte limit.
            	int iBeginUsedSize = destBuf.getUsedSize();
            	iRet = destBuf.reserve(sizeof(uint));
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            	int iBeginPos = destBuf.getUsedSize();
            	int iStrLen = TdrTypeUtil.cstrlen(this.szOrnamentDesc);
            	// 127 content bytes plus the terminator give a prefix of 128, which exactly fills
            	// the array unpack reads into.
            	if (128 <= iStrLen)
            	{
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            	}
            
            	iRet = destBuf.writeCString(this.szOrnamentDesc, iStrLen);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	iRet = destBuf.writeUInt8(0);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	int iStrBufSize = destBuf.getUsedSize() - iBeginPos;
            	iRet = destBuf.writeUInt32((uint)iStrBufSize, iBeginUsedSize);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            }
            
            {
            	// The same pattern for the icon string, with a 32-byte limit.
            	int iBeginUsedSize = destBuf.getUsedSize();
            	iRet = destBuf.reserve(sizeof(uint));
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            	int iBeginPos = destBuf.getUsedSize();
            	int iStrLen = TdrTypeUtil.cstrlen(this.szOrnamentIcon);
            	if (32 <= iStrLen)
            	{
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            	}
            
            	iRet = destBuf.writeCString(this.szOrnamentIcon, iStrLen);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	iRet = destBuf.writeUInt8(0);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	int iStrBufSize = destBuf.getUsedSize() - iBeginPos;
            	iRet = destBuf.writeUInt32((uint)iStrBufSize, iBeginUsedSize);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            }
            
            {
            	// The same pattern for the model string, with a 32-byte limit.
            	int iBeginUsedSize = destBuf.getUsedSize();
            	iRet = destBuf.reserve(sizeof(uint));
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            	int iBeginPos = destBuf.getUsedSize();
            	int iStrLen = TdrTypeUtil.cstrlen(this.szOrnamentModel);
            	if (32 <= iStrLen)
            	{
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            	}
            
            	iRet = destBuf.writeCString(this.szOrnamentModel, iStrLen);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	iRet = destBuf.writeUInt8(0);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	int iStrBufSize = destBuf.getUsedSize() - iBeginPos;
            	iRet = destBuf.writeUInt32((uint)iStrBufSize, iBeginUsedSize);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            }
            
            // The seven int fields are written as plain 4-byte values with no prefix, in
            // declaration order.
            iRet = destBuf.writeInt32((int)iOrnamentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((int)iOrnamentColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((int)iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((int)iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((int)iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((int)iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((int)iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count goes into the buffer before the bound check below. On that error path the
            // outer pack still leaves usedSize and buffer unchanged.
            iRet = destBuf.writeUInt32(dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count must be 0 to 5, which keeps the loop below inside the five-slot array.
            if (5 < dwSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Only the used entries are written, with no padding. For a count of 2 this section is
            // 4 bytes of count plus 8 bytes of values.
            for (int i = 0; i < dwSkillNum; i++)
            {
                iRet = destBuf.writeUInt32(SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            {
            	// The jump string closes the record, using the same prefix-and-terminator scheme
            	// with a 128-byte limit.
            	int iBeginUsedSize = destBuf.getUsedSize();
            	iRet = destBuf.reserve(sizeof(uint));
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            	int iBeginPos = destBuf.getUsedSize();
            	int iStrLen = TdrTypeUtil.cstrlen(this.szJump);
            	if (128 <= iStrLen)
            	{
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            	}
            
            	iRet = destBuf.writeCString(this.szJump, iStrLen);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	iRet = destBuf.writeUInt8(0);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            
            	int iStrBufSize = destBuf.getUsedSize() - iBeginPos;
            	iRet = destBuf.writeUInt32((uint)iStrBufSize, iBeginUsedSize);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
            		return iRet;
            	}
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even on failure. It then reports how far reading got
        /// before the error.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
             {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
             }

             // Reading is bounded by size, so a record that runs past size fails as a short-buffer
             // read.
             TdrReadBuf readBuf = new TdrReadBuf(ref buffer,size);

             TdrError.ErrorType	iRet = unpack(ref readBuf, cutVer);
             usedSize = readBuf.getUsedSize();
             return iRet;
        }

        /// <summary>
        /// Reads fields in the exact order pack writes them. Each string is checked so that the
        /// prefix, the array capacity and the embedded terminator all agree before the next field
        /// is read.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
               cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Fields are overwritten as they are read, so an error partway through leaves the
            // instance partly updated.
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Each string is read as: a 4-byte prefix, then these checks: enough bytes remain, the
            // prefix fits the array, the prefix is at least 1, the last counted byte is 0, and
            // there is no earlier 0. For the name, prefix 4 with bytes 'a','b','c',0 passes.
            // Prefix 33 fails as too big.
            uint szOrnamentNameBufSize = 0;
            iRet = srcBuf.readUInt32(ref szOrnamentNameBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This bounds the prefix by the bytes left in the read buffer, so a damaged prefix is
            // caught before any string bytes are read.
            if (szOrnamentNameBufSize > srcBuf.getLeftSize())
            {
            	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // The cast to int is safe here because the prefix has just been bounded by the
            // remaining buffer size.
            if ((int)szOrnamentNameBufSize > this.szOrnamentName.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A zero prefix is rejected because there would be no terminator, and the index
            // prefix-1 below would fall outside the array.
            if(1 > szOrnamentNameBufSize)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // readCString copies exactly the prefix count into the array. Bytes after that
            // position keep their earlier contents.
            iRet = srcBuf.readCString(ref this.szOrnamentName, (int)szOrnamentNameBufSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be the terminator pack writes. Prefix 3 over 'a','b','c'
            // fails here.
            if(0 != szOrnamentName[szOrnamentNameBufSize-1])
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // This catches an early zero. For prefix 4 over 'a','b',0,0, cstrlen is 2, plus 1 is
            // 3, which is not 4, so the read fails with a length conflict.
            int iConfilctSzOrnamentNameLen = TdrTypeUtil.cstrlen(this.szOrnamentName) + 1;
            if (szOrnamentNameBufSize != iConfilctSzOrnamentNameLen)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            
            // The description uses the same checks with its 128-byte capacity.
            uint szOrnamentDescBufSize = 0;
            iRet = srcBuf.readUInt32(ref szOrnamentDescBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szOrnamentDescBufSize > srcBuf.getLeftSize())
            {
            	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((int)szOrnamentDescBufSize > this.szOrnamentDesc.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if(1 > szOrnamentDescBufSize)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szOrnamentDesc, (int)szOrnamentDescBufSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 != szOrnamentDesc[szOrnamentDescBufSize-1])
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iConfilctSzOrnamentDescLen = TdrTypeUtil.cstrlen(this.szOrnamentDesc) + 1;
            if (szOrnamentDescBufSize != iConfilctSzOrnamentDescLen)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            
            // The icon uses the same checks with its 32-byte capacity.
            uint szOrnamentIconBufSize = 0;
            iRet = srcBuf.readUInt32(ref szOrnamentIconBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szOrnamentIconBufSize > srcBuf.getLeftSize())
            {
            	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((int)szOrnamentIconBufSize > this.szOrnamentIcon.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if(1 > szOrnamentIconBufSize)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szOrnamentIcon, (int)szOrnamentIconBufSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 != szOrnamentIcon[szOrnamentIconBufSize-1])
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iConfilctSzOrnamentIconLen = TdrTypeUtil.cstrlen(this.szOrnamentIcon) + 1;
            if (szOrnamentIconBufSize != iConfilctSzOrnamentIconLen)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            
            // The model uses the same checks with its 32-byte capacity.
            uint szOrnamentModelBufSize = 0;
            iRet = srcBuf.readUInt32(ref szOrnamentModelBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szOrnamentModelBufSize > srcBuf.getLeftSize())
            {
            	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((int)szOrnamentModelBufSize > this.szOrnamentModel.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if(1 > szOrnamentModelBufSize)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szOrnamentModel, (int)szOrnamentModelBufSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 != szOrnamentModel[szOrnamentModelBufSize-1])
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iConfilctSzOrnamentModelLen = TdrTypeUtil.cstrlen(this.szOrnamentModel) + 1;
            if (szOrnamentModelBufSize != iConfilctSzOrnamentModelLen)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            
            // The seven plain ints follow the four strings, matching the order in pack.
            iRet = srcBuf.readInt32(ref iOrnamentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iOrnamentColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count is bounds-checked before the loop, so the read never indexes past the five
            // SkillGroup slots.
            iRet = srcBuf.readUInt32(ref dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (5 < dwSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Only dwSkillNum values are read. With a count of 2, slots 2 to 4 keep values from
            // any earlier unpack or load.
            for (int i = 0; i < dwSkillNum; i++)
            {
                iRet = srcBuf.readUInt32(ref SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // The trailing jump string uses the same five checks with its 128-byte capacity.
            uint szJumpBufSize = 0;
            iRet = srcBuf.readUInt32(ref szJumpBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szJumpBufSize > srcBuf.getLeftSize())
            {
            	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((int)szJumpBufSize > this.szJump.GetLength(0))
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if(1 > szJumpBufSize)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szJump, (int)szJumpBufSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 != szJump[szJumpBufSize-1])
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iConfilctSzJumpLen = TdrTypeUtil.cstrlen(this.szJump) + 1;
            if (szJumpBufSize != iConfilctSzJumpLen)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            
            return iRet;
        }
        
        /// <summary>
        /// This has the same argument checks as unpack's wrapper, and it also reports usedSize
        /// whether or not loading succeeded.
        /// </summary>
        public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
             {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
             }

             TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

             TdrError.ErrorType	iRet = load(ref readBuf, cutVer);
             usedSize = readBuf.getUsedSize();
             return iRet;
        }
        
        /// <summary>
        /// Reads a fixed-width layout with no length prefixes and no string checks. That means 4
        /// bytes of ID, then 32, 128, 32 and 32 raw string bytes, then seven ints, the count, five
        /// skill values and 128 jump bytes. Output from pack does not match this layout.
        /// </summary>
        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called on the read buffer before any field is read, so the setting applies
            // to every read in load and stays on srcBuf after return.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The version is clamped the same way as in pack and unpack. The value is not used
            // afterwards, because this layout has no version-dependent fields.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
               cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Each string takes its full capacity from the input whatever its text length, so
            // string bytes after the first zero are copied into the array as well.
            int szOrnamentNameBufSize = 32;
            iRet = srcBuf.readCString(ref this.szOrnamentName, szOrnamentNameBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            int szOrnamentDescBufSize = 128;
            iRet = srcBuf.readCString(ref this.szOrnamentDesc, szOrnamentDescBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            int szOrnamentIconBufSize = 32;
            iRet = srcBuf.readCString(ref this.szOrnamentIcon, szOrnamentIconBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            int szOrnamentModelBufSize = 32;
            iRet = srcBuf.readCString(ref this.szOrnamentModel, szOrnamentModelBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iOrnamentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iOrnamentColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iCompositeFraId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iTaskApartRandomId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // dwSkillNum is stored as read and not checked against 5 here. Later calls to pack,
            // unpack-style consumers or visualize apply that bound.
            iRet = srcBuf.readUInt32(ref dwSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // All five slots are always read, whatever the count, because the layout gives each
            // slot fixed space.
            for (int i = 0; i < 5; i++)
            {
                iRet = srcBuf.readUInt32(ref SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // The jump string fills the final 128 bytes of the record.
            int szJumpBufSize = 128;
            iRet = srcBuf.readCString(ref this.szJump, szJumpBufSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Renders into a fresh visual buffer and hands its text back even when rendering failed
        /// partway, so the string may be partial.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            TdrVisualBuf	visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet =visualize(ref visualBuf, indent, separator);
         	buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints one entry per field in declaration order. Each uses the given indent and
        /// separator, and the field name appears in brackets. The first failing print stops output
        /// and its error is returned.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Ints are formatted with "{0:d}", which prints plain decimal, with a minus sign for
            // negative values.
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iID]", "{0:d}", iID);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // printString receives the whole byte array, not a measured length.
            iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOrnamentName]", this.szOrnamentName);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOrnamentDesc]", this.szOrnamentDesc);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOrnamentIcon]", this.szOrnamentIcon);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOrnamentModel]", this.szOrnamentModel);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iOrnamentType]", "{0:d}", iOrnamentType);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iOrnamentColor]", "{0:d}", iOrnamentColor);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iStartID]", "{0:d}", iStartID);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iMaxLevel]", "{0:d}", iMaxLevel);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iCompositeFraNum]", "{0:d}", iCompositeFraNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iCompositeFraId]", "{0:d}", iCompositeFraId);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[iTaskApartRandomId]", "{0:d}", iTaskApartRandomId);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count is printed before its bound is checked, so a count above 5 still shows up
            // in the partial text.
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[dwSkillNum]", "{0:d}", dwSkillNum);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // This guard keeps the value loop below from indexing past the five SkillGroup slots.
            if (5 < dwSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array is shown as a header line carrying the count, followed by the values
            // appended one by one. For a count of 2 with values 7 and 9, the header is followed by
            // " 7 9" and then the separator.
            iRet = TdrBufUtil.printArray(ref destBuf,  indent,  separator, "[SkillGroup]", dwSkillNum );
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Each value is written with a leading space on the same line as the header. Only the
            // used slots are shown.
            for (int i = 0; i < dwSkillNum; i++)
            {
                   iRet = destBuf.sprintf(" {0:d}", SkillGroup[i]);
                   if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   {
                        return iRet;
                   }
            }
            
                   // The separator closes the skill line, because the loop above writes no
                   // separator of its own.
                   iRet = destBuf.sprintf("{0}", separator);
                   if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   {
                        return iRet;
                   }
            // The jump string is the last line, matching its position in both binary layouts.
            iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szJump]", this.szJump);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Checks that the array is non-empty and at least size bytes long, then defers to the
        /// overload below, whose result is returned unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed. Every call
        /// that gets past the wrapper's checks therefore ends in this error, and srcBuf is never
        /// read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
