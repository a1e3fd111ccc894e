/*
 * Serializes one hero record, made of an ID, four fixed-capacity zero-terminated byte strings, up
 * to five chest items and a key count, through the tsf4g TDR buffer types, and reads it back in
 * two wire layouts. pack writes each string behind a 4-byte length prefix that it fills in
 * afterwards, and unpack reads that same layout back while validating every prefix against the
 * bytes left and the field's capacity. load reads a separate fixed-width layout in which every
 * string slot and all five chest slots are always present. The byte-array overloads only check the
 * caller's buffer, wrap it and delegate to the buffer-based overloads, which share the field order
 * and the version clamping. visualize renders the same fields as text, and getSizeInfo is not
 * supported.
 */
namespace AldeVex {
    /// <summary>
    /// Field order here matches the order pack, unpack, load and visualize all use. The constructor
    /// allocates every array to its full capacity, so the serializers never see a null field unless
    /// a caller replaces one.
    /// </summary>
    public class ResMapHero : tsf4g_csharp_interface {
        
        public uint dwID;
        
        /// <summary>
        /// A 32-byte zero-terminated buffer. The terminator takes one byte, so at most 31 bytes of
        /// text fit, and pack rejects anything longer.
        /// </summary>
        public byte[] szName;
        
        /// <summary>
        /// A 128-byte zero-terminated buffer that holds at most 127 bytes of text. szDesc and
        /// szCondDesc use the same capacity.
        /// </summary>
        public byte[] szBackground;
        
        public byte[] szDesc;
        
        /// <summary>
        /// The number of astChestList entries that pack, unpack and visualize process. They reject
        /// any value above 5 with TDR_ERR_REFER_SURPASS_COUNT, but load reads it with no range
        /// check.
        /// </summary>
        public uint dwChestNum;
        
        /// <summary>
        /// Always five preallocated entries. dwChestNum decides how many of them go on the wire in
        /// the prefixed format, while load always fills all five.
        /// </summary>
        public MapChestItem[] astChestList;
        
        public byte[] szCondDesc;
        
        public uint dwNeedKeyNum;
        
        /// <summary>
        /// Every chest slot gets its own instance here, so the unpack and load paths can read into
        /// astChestList[i] directly without allocating.
        /// </summary>
        public ResMapHero() {
            this.szName = new byte[32];
            this.szBackground = new byte[128];
            this.szDesc = new byte[128];
            this.astChestList = new MapChestItem[5];
            int i0;
            for (i0 = 0; (i0 < 5); i0 = (i0 + 1)) {
                this.astChestList[i0] = new MapChestItem();
            }
            this.szCondDesc = new byte[128];
        }
        
        /// <summary>
        /// pack, unpack and load first clamp cutVer to CURRVERSION and then compare it with this
        /// value. With both constants at 1, every cutVer becomes 1, so the "too small" branch
        /// cannot fire.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Nothing to initialise beyond the constructor, so this always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array. On success the caller's
        /// buffer and usedSize are refreshed from the write buffer. On failure usedSize is left as
        /// the caller passed it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf hWbuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref hWbuf, cutVer);
            if ((iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                buffer = hWbuf.getBeginPtr();
                usedSize = hWbuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Writes the fields in declaration order and stops at the first error. A failure part-way
        /// leaves the bytes already written in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than this type knows, is treated as the current version.
            // That value is also what each chest item receives.
            if (((cutVer == 0) 
                        || (cutVer > CURRVERSION))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt32(this.dwID);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The 4-byte length slot is reserved before the string is written, because its value
            // is only known afterwards. iNamePos1 records where to patch it, and iSizePos1 marks
            // where the counted bytes begin.
            int iNamePos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int iSizePos1 = destBuf.getUsedSize();
            int iCSLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
            // The limit of 32 keeps room for the terminator in the 32-byte array, so a name with
            // no zero byte inside the array also ends here.
            if ((iCSLen >= 32)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szName, iCSLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The terminator is written explicitly after the counted text. It is included in the
            // prefix, which is why unpack requires the last counted byte to be zero.
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // Example: a name of "Ace" gives a cstrlen of 3, then 3 bytes plus the zero byte, so
            // the size is 4. That 4 is patched into the reserved slot, making the field 8 bytes on
            // the wire.
            uint iNameSize1 = ((uint)((destBuf.getUsedSize() - iSizePos1)));
            // This overload writes at the saved position rather than appending, so the used size
            // stays at the end of the string.
            iRet = destBuf.writeUInt32(iNameSize1, iNamePos1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The same reserve, write, terminate and back-patch sequence as the name, but with a
            // 128-byte capacity, so up to 127 bytes of text.
            int iBackgroundPos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int iSizePos2 = destBuf.getUsedSize();
            iCSLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBackground);
            if ((iCSLen >= 128)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szBackground, iCSLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            uint iBackgroundSize1 = ((uint)((destBuf.getUsedSize() - iSizePos2)));
            iRet = destBuf.writeUInt32(iBackgroundSize1, iBackgroundPos1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The same prefixed-string sequence, for szDesc.
            int iDescPos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int iSizePos3 = destBuf.getUsedSize();
            iCSLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc);
            if ((iCSLen >= 128)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szDesc, iCSLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            uint iDescSize1 = ((uint)((destBuf.getUsedSize() - iSizePos3)));
            iRet = destBuf.writeUInt32(iDescSize1, iDescPos1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The count is written before it is range-checked. A count above 5 therefore returns
            // an error with those 4 bytes already in the buffer.
            iRet = destBuf.writeUInt32(this.dwChestNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            if ((5 < this.dwChestNum)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int i0;
            // Only the first dwChestNum items are written, each in the item's own pack format, so
            // the chest section's length depends on the count.
            for (i0 = 0; (i0 < this.dwChestNum); i0 = (i0 + 1)) {
                iRet = this.astChestList[i0].pack(ref destBuf, cutVer);
                if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                    return iRet;
                }
            }
            // The same prefixed-string sequence, for szCondDesc, which follows the variable-length
            // chest section.
            int iCondDescPos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int iSizePos4 = destBuf.getUsedSize();
            iCSLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szCondDesc);
            if ((iCSLen >= 128)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szCondDesc, iCSLen);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            uint iCondDescSize1 = ((uint)((destBuf.getUsedSize() - iSizePos4)));
            iRet = destBuf.writeUInt32(iCondDescSize1, iCondDescPos1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // Last field. The record ends here, with no trailing size or checksum written by this
            // method.
            iRet = destBuf.writeUInt32(this.dwNeedKeyNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// The same buffer validation as pack. usedSize is set even when unpacking fails, and then
        /// shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the layout pack writes, in the same order, and stops at the first error. Fields
        /// read before a failure keep their new values, and later fields keep whatever they held.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer > CURRVERSION))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref this.dwID);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            uint iNameSize1 = 0;
            iRet = srcBuf.readUInt32(ref iNameSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // Check the prefix against the bytes left before reading, so a corrupt size fails
            // cleanly. The prefix is compared unsigned, so a value above int.MaxValue fails here
            // too.
            if ((iNameSize1 > srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The prefix counts the terminator, so a name may claim up to 32 bytes, the whole
            // array.
            if ((((int)(iNameSize1)) > this.szName.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A zero prefix is refused because even an empty string carries its terminator, so the
            // smallest valid size is 1.
            if ((1 > iNameSize1)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szName, ((int)(iNameSize1)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The final counted byte must be the terminator that pack writes.
            if ((this.szName[(iNameSize1 - 1)] != 0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Example: for a prefix of 4, the bytes "Ace\0" give a cstrlen of 3, plus 1 makes 4,
            // so they pass. The bytes "A\0c\0" give a cstrlen of 1, plus 1 makes 2, so an embedded
            // zero byte is rejected as a conflict.
            int iCSLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName) + 1);
            if ((iNameSize1 != iCSLen)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            uint iBackgroundSize1 = 0;
            iRet = srcBuf.readUInt32(ref iBackgroundSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The same sequence of checks as for the name (bytes left, capacity, minimum of 1,
            // last byte zero, and length agreement), with a capacity of 128.
            if ((iBackgroundSize1 > srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((((int)(iBackgroundSize1)) > this.szBackground.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > iBackgroundSize1)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szBackground, ((int)(iBackgroundSize1)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            if ((this.szBackground[(iBackgroundSize1 - 1)] != 0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iCSLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBackground) + 1);
            if ((iBackgroundSize1 != iCSLen)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            uint iDescSize1 = 0;
            iRet = srcBuf.readUInt32(ref iDescSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The same validation again, for szDesc.
            if ((iDescSize1 > srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((((int)(iDescSize1)) > this.szDesc.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > iDescSize1)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szDesc, ((int)(iDescSize1)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            if ((this.szDesc[(iDescSize1 - 1)] != 0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iCSLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc) + 1);
            if ((iDescSize1 != iCSLen)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readUInt32(ref this.dwChestNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The count is checked before any item is read, so a bad count never indexes past the
            // five preallocated slots.
            if ((5 < this.dwChestNum)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int i0;
            // Each item consumes its own bytes from srcBuf, so the reading position after this
            // loop depends on the count just read.
            for (i0 = 0; (i0 < this.dwChestNum); i0 = (i0 + 1)) {
                iRet = this.astChestList[i0].unpack(ref srcBuf, cutVer);
                if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                    return iRet;
                }
            }
            uint iCondDescSize1 = 0;
            iRet = srcBuf.readUInt32(ref iCondDescSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The same validation again, for szCondDesc.
            if ((iCondDescSize1 > srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((((int)(iCondDescSize1)) > this.szCondDesc.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > iCondDescSize1)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szCondDesc, ((int)(iCondDescSize1)));
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            if ((this.szCondDesc[(iCondDescSize1 - 1)] != 0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iCSLen = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szCondDesc) + 1);
            if ((iCondDescSize1 != iCSLen)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Read last, mirroring pack.
            iRet = srcBuf.readUInt32(ref this.dwNeedKeyNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// The same wrapper pattern as unpack, but it uses the fixed-width load layout, which is
        /// not interchangeable with pack output.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads a fixed-width layout: a 4-byte ID, 32 bytes of name, 128 of background, 128 of
        /// description, a 4-byte count, five chest items in their load format, 128 bytes of
        /// condition text and a 4-byte key count. It stops at the first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // Called before any read, so every read below, the nested chest loads included, sees
            // the buffer with this setting.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer > CURRVERSION))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref this.dwID);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // The full array width is read, whatever the text length, with no prefix and no
            // terminator or length checks like those in unpack.
            int iNameSize1 = 32;
            iRet = srcBuf.readCString(ref this.szName, iNameSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int iBackgroundSize1 = 128;
            iRet = srcBuf.readCString(ref this.szBackground, iBackgroundSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int iDescSize1 = 128;
            iRet = srcBuf.readCString(ref this.szDesc, iDescSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // Stored as read, with no check against 5. The loop below does not depend on it.
            iRet = srcBuf.readUInt32(ref this.dwChestNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            int i0;
            // All five slots are read every time, so the layout has a constant size regardless of
            // dwChestNum.
            for (i0 = 0; (i0 < 5); i0 = (i0 + 1)) {
                iRet = this.astChestList[i0].load(ref srcBuf, cutVer);
                if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                    return iRet;
                }
            }
            int iCondDescSize1 = 128;
            iRet = srcBuf.readCString(ref this.szCondDesc, iCondDescSize1);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwNeedKeyNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Renders into a fresh visual buffer and hands back its text even if rendering fails
        /// part-way, so the caller may get partial output alongside an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Each field is printed with its bracketed name at the given indent, and the first failing
        /// print ends the method.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBackground]", this.szBackground);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", this.dwChestNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            // This check comes after the count is printed, so an out-of-range count still shows up
            // in the output before the error return.
            if ((5 < this.dwChestNum)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            int i1;
            for (i1 = 0; (i1 < this.dwChestNum); i1 = (i1 + 1)) {
                // A null slot is skipped without printing its index.
                if ((this.astChestList[i1] == null)) {
                    continue;
                }
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astChestList]", i1, true);
                if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                    return iRet;
                }
                // A negative indent is passed through unchanged, and otherwise nested items are
                // indented one level deeper than this record.
                if ((0 > indent)) {
                    iRet = this.astChestList[i1].visualize(ref destBuf, indent, separator);
                }
                else {
                    iRet = this.astChestList[i1].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                    return iRet;
                }
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szCondDesc]", this.szCondDesc);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedKeyNum]", "{0:d}", this.dwNeedKeyNum);
            if ((iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Validates and wraps the buffer like the other entry points, but the delegate below never
        /// reads it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// No size information is defined for this record, so this returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
