/*
 * Holds one hero growth record, converts it to and from a binary buffer, and renders it as
 * readable text. pack writes the fields in a fixed order. Before each of the two strings it
 * reserves a 4-byte slot, writes the text and a zero terminator, then fills the slot with the byte
 * count. unpack reads that order back and checks every stored length against the unread input, the
 * 128-byte arrays and where the terminator falls. load reads the same field order, but first calls
 * disableEndian and passes each string to readCString with a size of 0x80 instead of reading a
 * stored length. The byte-array overloads check the caller's array and delegate to the overloads
 * that take a TdrReadBuf or TdrWriteBuf.
 */
namespace AldeVex
{
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Every method reports problems through a TdrError.ErrorType rather than throwing, and each
    /// multi-step method returns the first non-success code it meets, skipping all later steps.
    /// </summary>
    [Serializable]
    public class ResHeroGrowthNew : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1. Each serializing method maps a cutVer of 0 to CURRVERSION,
        /// lowers any value above CURRVERSION to it, and rejects values below BASEVERSION, so a
        /// cutVer of 0 and a cutVer of 7 both become 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwAddAD;
        public uint dwAddDF;
        public uint dwAddHP;
        /// <summary>
        /// visualize prints this as 0x followed by two lowercase hex digits, so a value of 12
        /// appears as 0x0c.
        /// </summary>
        public byte bCurColor;
        public int iHeroID;
        public int iID;
        public int iLvlForColorUp;
        /// <summary>
        /// The constructor sizes both arrays at 128. unpack compares each stored length with the
        /// array's current length, so assigning an array of another size changes the limit unpack
        /// enforces, while pack keeps its fixed 0x80 limit.
        /// </summary>
        public byte[] szIcon;
        public byte[] szModule;
        /// <summary>
        /// The material IDs and counts are declared IDs first, but load, pack, unpack and visualize
        /// all handle them interleaved as ID1, Num1, ID2, Num2 and so on, and that interleaved
        /// order is the binary layout.
        /// </summary>
        public ushort wMaterialID1;
        public ushort wMaterialID2;
        public ushort wMaterialID3;
        public ushort wMaterialID4;
        public ushort wMaterialNum1;
        public ushort wMaterialNum2;
        public ushort wMaterialNum3;
        public ushort wMaterialNum4;

        /// <summary>
        /// Gives every new instance two zero-filled 128-byte arrays, which the read methods and
        /// pack then work on.
        /// </summary>
        public ResHeroGrowthNew()
        {
            this.szIcon = new byte[128];
            this.szModule = new byte[128];
        }

        /// <summary>
        /// Reports success without touching any field, so the fields keep whatever the constructor
        /// or an earlier read left in them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_no_error;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then defers to the TdrReadBuf
        /// overload. That overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is
        /// never assigned by this class.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.getSizeInfo(srcBuf, ref sizeInfo);
            return type;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// After the same argument checks as pack, reads through a TdrReadBuf over the first size
        /// bytes. usedSize is assigned from that buffer whether or not the inner load succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian before reading anything, and it also reads
            // strings without length prefixes, so a buffer written by pack is laid out for unpack
            // rather than for load.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0)
            {
                cutVer = CURRVERSION;
            }
            if (CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The read order must stay in step with pack and unpack: iID, iHeroID, bCurColor, the
            // two strings, iLvlForColorUp, the interleaved material pairs, then dwAddHP, dwAddAD
            // and dwAddDF.
            tdr_no_error = srcBuf.readInt32(ref this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt8(ref this.bCurColor);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // No length prefix is read here; readCString is given the full 0x80 array size.
            int szIconSize = 0x80;
            tdr_no_error = srcBuf.readCString(ref this.szIcon, szIconSize);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            int szModuleSize = 0x80;
            tdr_no_error = srcBuf.readCString(ref this.szModule, szModuleSize);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iLvlForColorUp);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAddHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAddAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAddDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Checks the caller's array and packs into a TdrWriteBuf over it. buffer is reassigned
        /// from getBeginPtr(), and usedSize from the write buffer, only when packing succeeded;
        /// this method leaves both alone on failure.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            if (type == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return type;
        }

        /// <summary>
        /// The version handling only normalises or rejects cutVer. After that, every field is
        /// written unconditionally.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0)
            {
                cutVer = CURRVERSION;
            }
            if (CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Write order defines the layout that unpack reads back: fixed fields first, then each
            // string behind its length slot, then the remaining numbers.
            tdr_no_error = destBuf.writeInt32(this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeInt32(this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt8(this.bCurColor);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // The string's packed length is known only after it is written, so its 4-byte slot is
            // reserved here and the slot's position kept for filling in afterwards.
            int szIconPos = destBuf.getUsedSize();
            tdr_no_error = destBuf.reserve(4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            int szIconStart = destBuf.getUsedSize();
            // Text of 128 or more bytes is rejected because, with its terminator, it would not fit
            // the 128-byte array that unpack checks against; 127 bytes is the longest accepted.
            int szIconLen = TdrTypeUtil.cstrlen(this.szIcon);
            if (szIconLen >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdr_no_error = destBuf.writeCString(this.szIcon, szIconLen);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // writeCString writes only szIconLen bytes. The terminator is written separately so
            // that the stored length counts it.
            tdr_no_error = destBuf.writeUInt8(0);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // The stored count includes the terminator: for szIcon holding abc this is 3 + 1 = 4,
            // which is written as a uint32 at szIconPos.
            int szIconPackedLen = destBuf.getUsedSize() - szIconStart;
            tdr_no_error = destBuf.writeUInt32((uint) szIconPackedLen, szIconPos);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // szModule follows the same reserve, write, terminate and fill-in sequence as szIcon,
            // with the same 128-byte limit.
            int szModulePos = destBuf.getUsedSize();
            tdr_no_error = destBuf.reserve(4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            int szModuleStart = destBuf.getUsedSize();
            int szModuleLen = TdrTypeUtil.cstrlen(this.szModule);
            if (szModuleLen >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdr_no_error = destBuf.writeCString(this.szModule, szModuleLen);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt8(0);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            int szModulePackedLen = destBuf.getUsedSize() - szModuleStart;
            tdr_no_error = destBuf.writeUInt32((uint) szModulePackedLen, szModulePos);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // The remaining fields are fixed-width numbers written straight after the second
            // string.
            tdr_no_error = destBuf.writeInt32(this.iLvlForColorUp);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialID1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialNum1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialID2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialNum2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialID3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialNum3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialID4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt16(this.wMaterialNum4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwAddHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwAddAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = destBuf.writeUInt32(this.dwAddDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Same argument checks as pack. usedSize is assigned from the read buffer even when the
        /// inner unpack returns an error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Fields are read straight into this object, so after an error the fields read before the
        /// failing step already hold new values and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0)
            {
                cutVer = CURRVERSION;
            }
            if (CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readInt32(ref this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt8(ref this.bCurColor);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // Each string arrives as a uint32 byte count that includes the terminator, followed by
            // that many bytes.
            uint szIconLen = 0;
            tdr_no_error = srcBuf.readUInt32(ref szIconLen);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // Three bounds are checked before any string byte is read. The count must fit in the
            // unread input, must not exceed the array length, and must be at least 1 so that the
            // terminator check below has a byte to inspect.
            if (szIconLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szIconLen > this.szIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint) 1 > szIconLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdr_no_error = srcBuf.readCString(ref this.szIcon, (int) szIconLen);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // The last byte read must be zero, and cstrlen plus one must equal the stored count.
            // Together these reject an early zero: a count of 5 with bytes a, b, 0, c, 0 passes
            // the first test, but cstrlen gives 2, and 3 is not 5.
            if (this.szIcon[((int) szIconLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szIconRealLen = TdrTypeUtil.cstrlen(this.szIcon) + 1;
            if (szIconLen != szIconRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szModule goes through the same count, bounds and terminator checks as szIcon.
            uint szModuleLen = 0;
            tdr_no_error = srcBuf.readUInt32(ref szModuleLen);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            if (szModuleLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szModuleLen > this.szModule.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint) 1 > szModuleLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdr_no_error = srcBuf.readCString(ref this.szModule, (int) szModuleLen);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            if (this.szModule[((int) szModuleLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szModuleRealLen = TdrTypeUtil.cstrlen(this.szModule) + 1;
            if (szModuleLen != szModuleRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The remaining fixed-width fields are read in the order pack wrote them.
            tdr_no_error = srcBuf.readInt32(ref this.iLvlForColorUp);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialID4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt16(ref this.wMaterialNum4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAddHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAddAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = srcBuf.readUInt32(ref this.dwAddDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when an error code
        /// is returned, so the caller can receive a partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Appends one entry per field in binary-layout order, each labelled with the field name in
        /// brackets, and stops at the first print that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", this.iHeroID);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // bCurColor is the only field shown in hex; the other numbers use {0:d}.
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurColor]", "0x{0:x2}", this.bCurColor);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // The string arrays go to printString as raw bytes rather than through a format
            // string.
            tdr_no_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModule]", this.szModule);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLvlForColorUp]", "{0:d}", this.iLvlForColorUp);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialID1]", "{0:d}", this.wMaterialID1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialNum1]", "{0:d}", this.wMaterialNum1);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialID2]", "{0:d}", this.wMaterialID2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialNum2]", "{0:d}", this.wMaterialNum2);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialID3]", "{0:d}", this.wMaterialID3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialNum3]", "{0:d}", this.wMaterialNum3);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialID4]", "{0:d}", this.wMaterialID4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialNum4]", "{0:d}", this.wMaterialNum4);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAddHP]", "{0:d}", this.dwAddHP);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAddAD]", "{0:d}", this.dwAddAD);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            tdr_no_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAddDF]", "{0:d}", this.dwAddDF);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }
    }
}
