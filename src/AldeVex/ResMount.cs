/*
 * Holds one mount record as public fields and converts it between those fields and bytes, using
 * the tsf4g_tdr_csharp buffer types. pack writes a compact form in which each string carries a
 * 4-byte length prefix and each array sends only as many entries as its count field names. unpack
 * reads that same form back, checking every prefix, terminator and count as it goes. load reads a
 * different fixed-width form that gives each string its full capacity and each array all its
 * slots, with the read buffer's byte-order handling turned off. visualize renders the fields as
 * labelled text, and every method returns a TdrError.ErrorType and stops at the first step that
 * fails.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
    /// <summary>
    /// All state is in the public fields below. The same instance is the source that pack and
    /// visualize read and the target that unpack and load overwrite in place. Every form follows
    /// the field order declared here. pack and load still lay out strings and arrays differently,
    /// so bytes from one cannot be read by the other.
    /// </summary>
    public class ResMount : tsf4g_csharp_interface
    {
        /// <summary>
        /// Signed 32-bit identifier. It is the first value in every form, at offset 0 for both pack
        /// and load, and visualize prints it first.
        /// </summary>
        public int iID ;
        /// <summary>
        /// Fixed 32-byte storage for a zero-terminated string. pack accepts at most 31 characters
        /// so the terminating zero still fits. unpack accepts a length prefix from 1 to 32 that
        /// counts that zero, and load always reads all 32 bytes.
        /// </summary>
        public byte[] szMountName = new byte[32] ;
        /// <summary>
        /// The Name and Icon fields of every group share these 32-byte rules: at most 31 characters
        /// from pack, a prefix of at most 32 in unpack, and 32 bytes every time in load.
        /// </summary>
        public byte[] szWhiteName = new byte[32] ;
        /// <summary>
        /// The Desc fields hold 128 bytes, so the same rules allow at most 127 characters from pack
        /// and a prefix of at most 128 in unpack. In the pack form a full description takes 4 + 128
        /// = 132 bytes.
        /// </summary>
        public byte[] szWhiteDesc = new byte[128] ;
        public byte[] szWhiteIcon = new byte[32] ;
        public byte[] szDesc = new byte[128] ;
        /// <summary>
        /// szQuality is a 32-byte string like the names, not a number. It is the sixth and last of
        /// the strings that come before the first run of integers.
        /// </summary>
        public byte[] szQuality = new byte[32] ;
        /// <summary>
        /// These five integers, through iCompositeFraItemId, pass through every method unchanged
        /// and unchecked. Each one is written and read as exactly 4 bytes.
        /// </summary>
        public int iSuitSkillID ;
        public int iStartID ;
        public int iMaxLevel ;
        public int iCompositeFraNum ;
        public int iCompositeFraItemId ;
        /// <summary>
        /// Count of the SkillIDs entries in use. pack, unpack and visualize reject a negative value
        /// and anything above 3, the length of SkillIDs. load reads the value but neither checks it
        /// nor uses it.
        /// </summary>
        public int iSkillNum ;
        /// <summary>
        /// Only the first iSkillNum slots go through pack and unpack. With iSkillNum 2, pack writes
        /// SkillIDs[0] and SkillIDs[1] (8 bytes) and never reads SkillIDs[2].
        /// </summary>
        public int[] SkillIDs = new int[3] ;
        public int iFullLevelAward ;
        public int iIsPruchable ;
        /// <summary>
        /// Unsigned 32-bit, so it goes through the UInt32 read and write calls and cannot be
        /// negative. dwDiamondPrice below follows the same rule.
        /// </summary>
        public uint dwGoldPrice ;
        public uint dwDiamondPrice ;
        /// <summary>
        /// Start of the Green group. In every method the group is its grade, then four ID/number
        /// pairs, then its extra grade/number pair, then its three strings.
        /// </summary>
        public int iGreenGrade ;
        public int iGreenAFraID ;
        /// <summary>
        /// Each Fra ID is a 32-bit int followed by a 16-bit unsigned number. One ID/number pair
        /// therefore costs 6 bytes, and the number ranges from 0 to 65535.
        /// </summary>
        public ushort wGreenAFraNum ;
        public int iGreenBFraID ;
        public ushort wGreenBFraNum ;
        public int iGreenCFraID ;
        public ushort wGreenCFraNum ;
        public int iGreenDFraID ;
        public ushort wGreenDFraNum ;
        /// <summary>
        /// Green carries one extra grade/number pair, while Blue and Purple carry three each. That
        /// makes the Green block of integers 36 bytes, against 52 for each of the other two.
        /// </summary>
        public int iGreen1Grade ;
        public int iGreen1Num ;
        /// <summary>
        /// The group strings repeat the 32/128/32 capacity pattern of the White fields. Each
        /// group's three strings come right after that group's integers in every form.
        /// </summary>
        public byte[] szGreenName = new byte[32] ;
        public byte[] szGreenDesc = new byte[128] ;
        public byte[] szGreenIcon = new byte[32] ;
        public int iBlueGrade ;
        public int iBlueAFraID ;
        public ushort wBlueAFraNum ;
        public int iBlueBFraID ;
        public ushort wBlueBFraNum ;
        public int iBlueCFraID ;
        public ushort wBlueCFraNum ;
        public int iBlueDFraID ;
        public ushort wBlueDFraNum ;
        /// <summary>
        /// Blue's three grade/number pairs are plain 4-byte integers. None of the methods checks
        /// them against each other or against any range.
        /// </summary>
        public int iBlue1Grade ;
        public int iBlue1Num ;
        public int iBlue2Grade ;
        public int iBlue2Num ;
        public int iBlue3Grade ;
        public int iBlue3Num ;
        public byte[] szBlueName = new byte[32] ;
        public byte[] szBlueDesc = new byte[128] ;
        public byte[] szBlueIcon = new byte[32] ;
        public int iPurpleGrade ;
        public int iPurpleAFraID ;
        public ushort wPurpleAFraNum ;
        public int iPurpleBFraID ;
        public ushort wPurpleBFraNum ;
        public int iPurpleCFraID ;
        public ushort wPurpleCFraNum ;
        public int iPurpleDFraID ;
        public ushort wPurpleDFraNum ;
        public int iPurple1Grade ;
        public int iPurple1Num ;
        public int iPurple2Grade ;
        public int iPurple2Num ;
        public int iPurple3Grade ;
        public int iPurple3Num ;
        public byte[] szPurpleName = new byte[32] ;
        public byte[] szPurpleDesc = new byte[128] ;
        public byte[] szPurpleIcon = new byte[32] ;
        /// <summary>
        /// Count of the SkillGroup entries in use. Being unsigned, it needs no negative check.
        /// pack, unpack and visualize reject any value above 2, the length of SkillGroup.
        /// </summary>
        public uint dwSkillGroupNum ;
        /// <summary>
        /// As with SkillIDs, only the first dwSkillGroupNum slots are packed or unpacked. load
        /// reads both slots whatever the count says.
        /// </summary>
        public uint[] SkillGroup = new uint[2] ;
        /// <summary>
        /// Lowest version the methods accept. pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL
        /// when cutVer, after normalization, is below this value.
        /// </summary>
        public static readonly uint BASEVERSION = 1 ;
        /// <summary>
        /// Value that replaces a cutVer of 0 or any cutVer above it. For example, cutVer 7 becomes
        /// 1 before any field is handled.
        /// </summary>
        public static readonly uint CURRVERSION = 1 ;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field. The starting values are therefore just
        /// the field initializers: zero numbers and zero-filled arrays of the declared lengths.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Byte-array entry point for pack. It checks the arguments, builds a TdrWriteBuf from the
        /// array and size, delegates to the buffer overload, and copies the outcome back into
        /// buffer and usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and any size larger than the array. size may be
            // smaller than the array but never larger, so with a 100-byte array a size of 120
            // fails here before anything is written.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // cutVer is passed through unchanged; the overload normalizes it.
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize change only on success. buffer is then rebound to the write
                // buffer's begin pointer, and usedSize gets the number of bytes used. On failure
                // both keep the values the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes the fields in declaration order. Fixed-width numbers go straight out, each string
        /// gets a length prefix, and each array sends only its counted entries. The first failing
        /// write or check returns its error at once, so destBuf may then hold a partly written
        /// record.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the requested version. Both 0 and any value above CURRVERSION become
            // CURRVERSION, so cutVer 0, 1 and 9 all end up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Runs after the normalization above, so only a nonzero cutVer that is still below
            // BASEVERSION reaches this error. cutVer is not consulted again after this check.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iID goes first as 4 bytes, so it sits at offset 0 of the packed record. Every later
            // field's position then depends on the lengths of the strings written before it.
            ret = destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Remembers where the 4-byte length prefix will go. The length is not known until the
            // string and its terminator are written, so it has to be patched in afterwards at this
            // offset.
            int cpiszMountName = destBuf.getUsedSize();

            // Reserves the prefix slot. Its contents do not matter, because the writeUInt32 call
            // below overwrites them at the offset saved above.
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Position right after the prefix slot. Subtracting it from the final used size gives
            // exactly the bytes written for the string itself.
            int prepiszMountName = destBuf.getUsedSize();
            int strLenszMountName = TdrTypeUtil.cstrlen(szMountName);
            // The limit is one less than the 32-byte field, so the zero terminator still fits. A
            // 31-character name passes, and any reported length of 32 or more returns
            // TDR_ERR_STR_LEN_TOO_BIG before any string bytes are written.
            if (strLenszMountName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Writes only the counted characters, not the whole 32-byte field. This is what makes
            // the packed form shorter than load's fixed layout for short strings.
            ret = destBuf.writeCString(szMountName, strLenszMountName);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Appends the zero byte separately, because writeCString was given the length without
            // it. unpack later requires the last counted byte to be this zero.
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Bytes written since the prefix slot: the characters plus the terminator. A name
            // "abc" gives 3 + 1 = 4, and the whole entry then spans 4 + 4 = 8 bytes.
            int lenszMountName = destBuf.getUsedSize() - prepiszMountName;

            // Back-fills the reserved slot at the saved offset. This write names its own position,
            // so the next field still follows straight after the terminator.
            ret = destBuf.writeUInt32((uint)lenszMountName, cpiszMountName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteName uses the same sequence: prefix slot, characters, terminator, back-filled
            // length. Because each string's size varies, no field after the first string has a
            // fixed offset in the packed form.
            int cpiszWhiteName = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszWhiteName = destBuf.getUsedSize();
            int strLenszWhiteName = TdrTypeUtil.cstrlen(szWhiteName);
            // The limit here is hard-coded as 32, matching the szWhiteName declaration. unpack
            // instead checks against the array's actual length, so a changed field size has to be
            // changed in both places.
            if (strLenszWhiteName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szWhiteName, strLenszWhiteName);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszWhiteName = destBuf.getUsedSize() - prepiszWhiteName;

            ret = destBuf.writeUInt32((uint)lenszWhiteName, cpiszWhiteName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszWhiteDesc = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszWhiteDesc = destBuf.getUsedSize();
            int strLenszWhiteDesc = TdrTypeUtil.cstrlen(szWhiteDesc);
            // The 128-byte fields allow at most 127 characters, again keeping one byte for the
            // terminator. The prefix written for a 127-character description is 128.
            if (strLenszWhiteDesc >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szWhiteDesc, strLenszWhiteDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszWhiteDesc = destBuf.getUsedSize() - prepiszWhiteDesc;

            ret = destBuf.writeUInt32((uint)lenszWhiteDesc, cpiszWhiteDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteIcon is a 32-byte field again, so the limit goes back to 31 characters.
            int cpiszWhiteIcon = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszWhiteIcon = destBuf.getUsedSize();
            int strLenszWhiteIcon = TdrTypeUtil.cstrlen(szWhiteIcon);
            if (strLenszWhiteIcon >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szWhiteIcon, strLenszWhiteIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszWhiteIcon = destBuf.getUsedSize() - prepiszWhiteIcon;

            ret = destBuf.writeUInt32((uint)lenszWhiteIcon, cpiszWhiteIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szDesc shares the 128-byte limit of szWhiteDesc. An empty description still costs 5
            // bytes: a prefix holding 1, plus the lone terminator.
            int cpiszDesc = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszDesc = destBuf.getUsedSize();
            int strLenszDesc = TdrTypeUtil.cstrlen(szDesc);
            if (strLenszDesc >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szDesc, strLenszDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszDesc = destBuf.getUsedSize() - prepiszDesc;

            ret = destBuf.writeUInt32((uint)lenszDesc, cpiszDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szQuality is the last of the six leading strings. With all six empty they take 6 × 5
            // = 30 bytes, and with all six full they take 408.
            int cpiszQuality = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszQuality = destBuf.getUsedSize();
            int strLenszQuality = TdrTypeUtil.cstrlen(szQuality);
            if (strLenszQuality >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szQuality, strLenszQuality);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszQuality = destBuf.getUsedSize() - prepiszQuality;

            ret = destBuf.writeUInt32((uint)lenszQuality, cpiszQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // From here up to iSkillNum come five plain 4-byte integers with no checks. Their
            // values pass through unchanged.
            ret = destBuf.writeInt32(iSuitSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iCompositeFraItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count is written before it is checked. If a check below fails, destBuf already
            // holds the count but none of the array entries.
            ret = destBuf.writeInt32(iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A negative count returns TDR_ERR_MINUS_REFER_VALUE, and a count above the 3 slots of
            // SkillIDs returns TDR_ERR_REFER_SURPASS_COUNT. Together the two checks keep the loop
            // index inside the array.
            if(0 > iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if(3 < iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Writes exactly iSkillNum entries of 4 bytes each, so the array costs 0 to 12 bytes.
            // unpack reads the count before the entries and uses it to know how many follow.
            for (int i0 = 0; i0 < iSkillNum; i0++)
            {
                ret = destBuf.writeInt32(SkillIDs[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }



            // After the array the fixed-width fields resume. Their position moves by 4 bytes for
            // each SkillIDs entry sent.
            ret = destBuf.writeInt32(iFullLevelAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iIsPruchable);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The two price fields are written as unsigned 32-bit values, matching their uint
            // declarations.
            ret = destBuf.writeUInt32(dwGoldPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwDiamondPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Green block: a grade, four ID/number pairs with 16-bit numbers, then one
            // grade/number pair, 36 bytes in all. The three Green strings follow.
            ret = destBuf.writeInt32(iGreenGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iGreenAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Written with writeUInt16, so this entry takes 2 bytes and the next ID follows
            // immediately. The ushort field type already limits the value to 0–65535.
            ret = destBuf.writeUInt16(wGreenAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iGreenBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGreenBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iGreenCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGreenCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iGreenDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGreenDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iGreen1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iGreen1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Green strings use the same length-prefix pattern as the first six strings, with
            // field sizes 32, 128 and 32. Each one is checked on its own, so a long Green
            // description fails even when the name is short.
            int cpiszGreenName = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszGreenName = destBuf.getUsedSize();
            int strLenszGreenName = TdrTypeUtil.cstrlen(szGreenName);
            if (strLenszGreenName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szGreenName, strLenszGreenName);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszGreenName = destBuf.getUsedSize() - prepiszGreenName;

            ret = destBuf.writeUInt32((uint)lenszGreenName, cpiszGreenName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszGreenDesc = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszGreenDesc = destBuf.getUsedSize();
            int strLenszGreenDesc = TdrTypeUtil.cstrlen(szGreenDesc);
            // Green description limit: 127 characters, prefix at most 128.
            if (strLenszGreenDesc >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szGreenDesc, strLenszGreenDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszGreenDesc = destBuf.getUsedSize() - prepiszGreenDesc;

            ret = destBuf.writeUInt32((uint)lenszGreenDesc, cpiszGreenDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszGreenIcon = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszGreenIcon = destBuf.getUsedSize();
            int strLenszGreenIcon = TdrTypeUtil.cstrlen(szGreenIcon);
            if (strLenszGreenIcon >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szGreenIcon, strLenszGreenIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszGreenIcon = destBuf.getUsedSize() - prepiszGreenIcon;

            ret = destBuf.writeUInt32((uint)lenszGreenIcon, cpiszGreenIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Blue block starts here. It has the same grade and four ID/number pairs as Green,
            // then three grade/number pairs instead of one, for 52 bytes before the Blue strings.
            ret = destBuf.writeInt32(iBlueGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlueAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wBlueAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlueBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wBlueBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlueCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wBlueCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlueDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wBlueDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The three Blue grade/number pairs are written as plain 4-byte integers with no range
            // checks.
            ret = destBuf.writeInt32(iBlue1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlue1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlue2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlue2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlue3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iBlue3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Blue strings allow at most 31, 127 and 31 characters. All three full take 36 + 132 +
            // 36 = 204 bytes; all three empty take 15.
            int cpiszBlueName = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszBlueName = destBuf.getUsedSize();
            int strLenszBlueName = TdrTypeUtil.cstrlen(szBlueName);
            if (strLenszBlueName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szBlueName, strLenszBlueName);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszBlueName = destBuf.getUsedSize() - prepiszBlueName;

            ret = destBuf.writeUInt32((uint)lenszBlueName, cpiszBlueName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszBlueDesc = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszBlueDesc = destBuf.getUsedSize();
            int strLenszBlueDesc = TdrTypeUtil.cstrlen(szBlueDesc);
            if (strLenszBlueDesc >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szBlueDesc, strLenszBlueDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszBlueDesc = destBuf.getUsedSize() - prepiszBlueDesc;

            ret = destBuf.writeUInt32((uint)lenszBlueDesc, cpiszBlueDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszBlueIcon = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszBlueIcon = destBuf.getUsedSize();
            int strLenszBlueIcon = TdrTypeUtil.cstrlen(szBlueIcon);
            if (strLenszBlueIcon >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szBlueIcon, strLenszBlueIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszBlueIcon = destBuf.getUsedSize() - prepiszBlueIcon;

            ret = destBuf.writeUInt32((uint)lenszBlueIcon, cpiszBlueIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Purple block mirrors Blue field for field. As everywhere in pack, this order
            // must match unpack's read order, since a single swapped entry shifts every field
            // after it.
            ret = destBuf.writeInt32(iPurpleGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurpleAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wPurpleAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurpleBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wPurpleBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurpleCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wPurpleCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurpleDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wPurpleDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurple1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurple1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurple2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurple2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurple3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iPurple3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Purple strings are the last strings packed. Only the skill-group count and its
            // entries follow.
            int cpiszPurpleName = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszPurpleName = destBuf.getUsedSize();
            int strLenszPurpleName = TdrTypeUtil.cstrlen(szPurpleName);
            if (strLenszPurpleName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPurpleName, strLenszPurpleName);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszPurpleName = destBuf.getUsedSize() - prepiszPurpleName;

            ret = destBuf.writeUInt32((uint)lenszPurpleName, cpiszPurpleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszPurpleDesc = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszPurpleDesc = destBuf.getUsedSize();
            int strLenszPurpleDesc = TdrTypeUtil.cstrlen(szPurpleDesc);
            if (strLenszPurpleDesc >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPurpleDesc, strLenszPurpleDesc);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszPurpleDesc = destBuf.getUsedSize() - prepiszPurpleDesc;

            ret = destBuf.writeUInt32((uint)lenszPurpleDesc, cpiszPurpleDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int cpiszPurpleIcon = destBuf.getUsedSize();

            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int prepiszPurpleIcon = destBuf.getUsedSize();
            int strLenszPurpleIcon = TdrTypeUtil.cstrlen(szPurpleIcon);
            if (strLenszPurpleIcon >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPurpleIcon, strLenszPurpleIcon);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int lenszPurpleIcon = destBuf.getUsedSize() - prepiszPurpleIcon;

            ret = destBuf.writeUInt32((uint)lenszPurpleIcon, cpiszPurpleIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count is written as a 4-byte unsigned value before it is checked, just as
            // iSkillNum is.
            ret = destBuf.writeUInt32(dwSkillGroupNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Only an upper bound is needed because the count is unsigned. A value of 3 or more
            // returns TDR_ERR_REFER_SURPASS_COUNT, with the count already in destBuf.
            if(2 < dwSkillGroupNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Writes the first dwSkillGroupNum entries of SkillGroup, 4 bytes each. The int loop
            // index is compared with the uint count, which C# does by widening both to long.
            for (int i0 = 0; i0 < dwSkillGroupNum; i0++)
            {
                ret = destBuf.writeUInt32(SkillGroup[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            // Reached only when every write succeeded. With every string empty and both counts 0
            // the record is 263 bytes. With every string at its limit and both arrays full it is
            // 1228 bytes.
            return ret;
        }

        /// <summary>
        /// Byte-array entry point for unpack. It applies the same argument checks as the pack
        /// wrapper, then hands a TdrReadBuf built from the array and size to the buffer overload.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpack succeeded. After a failure it shows how far
            // reading got before the failing step.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the pack form back into this instance in the same order. Each field is assigned as
        /// it is read, so after an error the fields before the failing one hold new values and the
        /// rest keep their old ones; nothing is rolled back.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same normalization as pack, so any cutVer that pack accepts is accepted here too.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iID comes first, matching offset 0 in pack.
            ret = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reads the 4-byte prefix that pack back-filled. It counts the string bytes including
            // the terminator.
            uint cpiUsedSizeOfszMountName = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszMountName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Checked before reading, so a corrupt prefix fails cleanly instead of reading past
            // the data.
            if(cpiUsedSizeOfszMountName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A prefix longer than the field would overflow it, so it is refused. A prefix of
            // exactly 32 is allowed and means 31 characters plus the zero.
            if((int)cpiUsedSizeOfszMountName > szMountName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A prefix of 0 is refused because even an empty string carries its terminator. This
            // also keeps the index cpiUsedSizeOfszMountName - 1 used below from wrapping around.
            if(1 > cpiUsedSizeOfszMountName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Copies the prefix count of bytes into szMountName, which the checks above have shown
            // both fits the field and is present in the buffer.
            ret = srcBuf.readCString(ref szMountName, (int)cpiUsedSizeOfszMountName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The last counted byte must be the terminator that pack appended. For example, a
            // prefix of 4 over the bytes 'a','b','c','d' fails here.
            if(szMountName[cpiUsedSizeOfszMountName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Also requires the length TdrTypeUtil.cstrlen reports, plus one for the terminator,
            // to equal the prefix. A prefix of 4 therefore passes only when that length is 3, and
            // a zero earlier among the counted bytes makes the two disagree.
            int cstrLenOfszMountName = TdrTypeUtil.cstrlen(szMountName) + 1;
            if (cpiUsedSizeOfszMountName != cstrLenOfszMountName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szWhiteName repeats the same checks in the same order: read the prefix, check it
            // fits the remaining data, check it fits the field, check it is at least 1, then check
            // the final zero and the length match.
            uint cpiUsedSizeOfszWhiteName = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszWhiteName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszWhiteName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszWhiteName > szWhiteName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszWhiteName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szWhiteName, (int)cpiUsedSizeOfszWhiteName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szWhiteName[cpiUsedSizeOfszWhiteName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszWhiteName = TdrTypeUtil.cstrlen(szWhiteName) + 1;
            if (cpiUsedSizeOfszWhiteName != cstrLenOfszWhiteName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszWhiteDesc = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszWhiteDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszWhiteDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // For the 128-byte fields the upper bound is 128. A prefix of 129 fails here even when
            // the bytes are present in the buffer.
            if((int)cpiUsedSizeOfszWhiteDesc > szWhiteDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszWhiteDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szWhiteDesc, (int)cpiUsedSizeOfszWhiteDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szWhiteDesc[cpiUsedSizeOfszWhiteDesc - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszWhiteDesc = TdrTypeUtil.cstrlen(szWhiteDesc) + 1;
            if (cpiUsedSizeOfszWhiteDesc != cstrLenOfszWhiteDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szWhiteIcon goes back to the 32-byte bound.
            uint cpiUsedSizeOfszWhiteIcon = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszWhiteIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszWhiteIcon > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszWhiteIcon > szWhiteIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszWhiteIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szWhiteIcon, (int)cpiUsedSizeOfszWhiteIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szWhiteIcon[cpiUsedSizeOfszWhiteIcon - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszWhiteIcon = TdrTypeUtil.cstrlen(szWhiteIcon) + 1;
            if (cpiUsedSizeOfszWhiteIcon != cstrLenOfszWhiteIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The bound comes from szDesc.GetLength(0), so these checks follow the array sizes
            // declared above rather than literal numbers.
            uint cpiUsedSizeOfszDesc = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszDesc > szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szDesc, (int)cpiUsedSizeOfszDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szDesc[cpiUsedSizeOfszDesc - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszDesc = TdrTypeUtil.cstrlen(szDesc) + 1;
            if (cpiUsedSizeOfszDesc != cstrLenOfszDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szQuality is the last of the six leading strings. The five plain integers and
            // iSkillNum follow.
            uint cpiUsedSizeOfszQuality = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszQuality > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszQuality > szQuality.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszQuality)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szQuality, (int)cpiUsedSizeOfszQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szQuality[cpiUsedSizeOfszQuality - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszQuality = TdrTypeUtil.cstrlen(szQuality) + 1;
            if (cpiUsedSizeOfszQuality != cstrLenOfszQuality)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // These integers are read without checks, exactly as pack wrote them.
            ret = srcBuf.readInt32(ref iSuitSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iCompositeFraItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count read here says how many SkillIDs entries follow in the data. It is checked
            // before the loop uses it as a limit.
            ret = srcBuf.readInt32(ref iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A negative count from the data is refused rather than treated as zero. iSkillNum
            // keeps the negative value it just read.
            if(0 > iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // A count above 3 would index past SkillIDs, so it is refused. The out-of-range count
            // stays in iSkillNum after the error.
            if(3 < iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Fills SkillIDs[0] through SkillIDs[iSkillNum - 1]. With a count of 1, slots 1 and 2
            // keep whatever this instance held before.
            for (int i0 = 0; i0 < iSkillNum; i0++)
            {
                ret = srcBuf.readInt32(ref SkillIDs[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }



            // The fixed fields resume right after the counted entries, mirroring pack.
            ret = srcBuf.readInt32(ref iFullLevelAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIsPruchable);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwGoldPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwDiamondPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Green block, read in pack order: grade, four ID/number pairs with 2-byte numbers,
            // then one grade/number pair.
            ret = srcBuf.readInt32(ref iGreenGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // readUInt16 consumes 2 bytes, matching pack's writeUInt16, so the next ID starts
            // immediately after.
            ret = srcBuf.readUInt16(ref wGreenAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGreenBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGreenCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGreenDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreen1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreen1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Green strings go through the same checks as the first six strings, each against
            // its own field length.
            uint cpiUsedSizeOfszGreenName = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszGreenName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszGreenName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszGreenName > szGreenName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszGreenName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szGreenName, (int)cpiUsedSizeOfszGreenName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szGreenName[cpiUsedSizeOfszGreenName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszGreenName = TdrTypeUtil.cstrlen(szGreenName) + 1;
            if (cpiUsedSizeOfszGreenName != cstrLenOfszGreenName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszGreenDesc = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszGreenDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszGreenDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszGreenDesc > szGreenDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszGreenDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szGreenDesc, (int)cpiUsedSizeOfszGreenDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szGreenDesc[cpiUsedSizeOfszGreenDesc - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszGreenDesc = TdrTypeUtil.cstrlen(szGreenDesc) + 1;
            if (cpiUsedSizeOfszGreenDesc != cstrLenOfszGreenDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszGreenIcon = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszGreenIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszGreenIcon > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszGreenIcon > szGreenIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszGreenIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szGreenIcon, (int)cpiUsedSizeOfszGreenIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szGreenIcon[cpiUsedSizeOfszGreenIcon - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszGreenIcon = TdrTypeUtil.cstrlen(szGreenIcon) + 1;
            if (cpiUsedSizeOfszGreenIcon != cstrLenOfszGreenIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Blue block: the same fields as Green plus two more grade/number pairs.
            ret = srcBuf.readInt32(ref iBlueGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Blue name is bounded by szBlueName's 32 bytes; the description that follows is
            // bounded by 128.
            uint cpiUsedSizeOfszBlueName = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszBlueName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszBlueName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszBlueName > szBlueName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszBlueName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szBlueName, (int)cpiUsedSizeOfszBlueName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szBlueName[cpiUsedSizeOfszBlueName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszBlueName = TdrTypeUtil.cstrlen(szBlueName) + 1;
            if (cpiUsedSizeOfszBlueName != cstrLenOfszBlueName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszBlueDesc = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszBlueDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszBlueDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszBlueDesc > szBlueDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszBlueDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szBlueDesc, (int)cpiUsedSizeOfszBlueDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szBlueDesc[cpiUsedSizeOfszBlueDesc - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszBlueDesc = TdrTypeUtil.cstrlen(szBlueDesc) + 1;
            if (cpiUsedSizeOfszBlueDesc != cstrLenOfszBlueDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszBlueIcon = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszBlueIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszBlueIcon > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszBlueIcon > szBlueIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszBlueIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szBlueIcon, (int)cpiUsedSizeOfszBlueIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szBlueIcon[cpiUsedSizeOfszBlueIcon - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszBlueIcon = TdrTypeUtil.cstrlen(szBlueIcon) + 1;
            if (cpiUsedSizeOfszBlueIcon != cstrLenOfszBlueIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The Purple block mirrors Blue.
            ret = srcBuf.readInt32(ref iPurpleGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The last three strings of the record, checked the same way as all the others.
            uint cpiUsedSizeOfszPurpleName = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszPurpleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszPurpleName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszPurpleName > szPurpleName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszPurpleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szPurpleName, (int)cpiUsedSizeOfszPurpleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szPurpleName[cpiUsedSizeOfszPurpleName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszPurpleName = TdrTypeUtil.cstrlen(szPurpleName) + 1;
            if (cpiUsedSizeOfszPurpleName != cstrLenOfszPurpleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszPurpleDesc = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszPurpleDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszPurpleDesc > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszPurpleDesc > szPurpleDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszPurpleDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szPurpleDesc, (int)cpiUsedSizeOfszPurpleDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szPurpleDesc[cpiUsedSizeOfszPurpleDesc - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszPurpleDesc = TdrTypeUtil.cstrlen(szPurpleDesc) + 1;
            if (cpiUsedSizeOfszPurpleDesc != cstrLenOfszPurpleDesc)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint cpiUsedSizeOfszPurpleIcon = 0;
            ret = srcBuf.readUInt32(ref cpiUsedSizeOfszPurpleIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(cpiUsedSizeOfszPurpleIcon > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)cpiUsedSizeOfszPurpleIcon > szPurpleIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > cpiUsedSizeOfszPurpleIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szPurpleIcon, (int)cpiUsedSizeOfszPurpleIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(szPurpleIcon[cpiUsedSizeOfszPurpleIcon - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLenOfszPurpleIcon = TdrTypeUtil.cstrlen(szPurpleIcon) + 1;
            if (cpiUsedSizeOfszPurpleIcon != cstrLenOfszPurpleIcon)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Reads the skill-group count straight into dwSkillGroupNum. It stays there even if
            // the check below rejects it.
            ret = srcBuf.readUInt32(ref dwSkillGroupNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A count of 3 or more is refused before it can drive the loop past the two SkillGroup
            // slots.
            if(2 < dwSkillGroupNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reads only the counted entries. With a count of 0, SkillGroup keeps all its earlier
            // contents.
            for (int i0 = 0; i0 < dwSkillGroupNum; i0++)
            {
                ret = srcBuf.readUInt32(ref SkillGroup[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            // Any bytes after the last skill-group entry are not read here. The wrapper's usedSize
            // shows where reading stopped.
            return ret;
        }

        /// <summary>
        /// Byte-array entry point for load, with the same argument checks and the same usedSize
        /// reporting as the unpack wrapper.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads a fixed-width form. Every string takes its full field size and every array all its
        /// slots, with no length prefixes and no count checks. This layout differs from pack's, so
        /// bytes from pack belong to unpack, not here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's read buffer before any read, and even if the version check
            // below fails. load therefore reads values without the byte-order handling that unpack
            // leaves enabled.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iID at offset 0, as in pack.
            ret = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reads all 32 bytes of szMountName at offset 4, whatever string they hold. Unlike
            // unpack, there is no check for a terminator or a length match.
            int iszMountName = 32;
            ret = srcBuf.readCString(ref szMountName, iszMountName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteName, 32 bytes at offset 36.
            int iszWhiteName = 32;
            ret = srcBuf.readCString(ref szWhiteName, iszWhiteName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteDesc reads its full 128 bytes starting at offset 68.
            int iszWhiteDesc = 128;
            ret = srcBuf.readCString(ref szWhiteDesc, iszWhiteDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteIcon at offset 196.
            int iszWhiteIcon = 32;
            ret = srcBuf.readCString(ref szWhiteIcon, iszWhiteIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szDesc, 128 bytes at offset 228.
            int iszDesc = 128;
            ret = srcBuf.readCString(ref szDesc, iszDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szQuality at offset 356. Together the six strings take 384 bytes.
            int iszQuality = 32;
            ret = srcBuf.readCString(ref szQuality, iszQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The integer run starts at offset 388.
            ret = srcBuf.readInt32(ref iSuitSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iCompositeFraItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // iSkillNum sits at offset 408 and is stored as read. Unlike unpack, no range check
            // follows, and the loop below does not use it.
            ret = srcBuf.readInt32(ref iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Always reads all 3 SkillIDs slots, at offsets 412 to 423, so this layout has no part
            // whose length varies.
            int iSkillIDs = 3;
            for (int i = 0; i < iSkillIDs; i++)
            {
                ret = srcBuf.readInt32(ref SkillIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            // iFullLevelAward at offset 424.
            ret = srcBuf.readInt32(ref iFullLevelAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIsPruchable);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwGoldPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwDiamondPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Green block begins at offset 440.
            ret = srcBuf.readInt32(ref iGreenGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The 2-byte number at offset 448 puts the next ID at offset 450, counting the widths
            // read in order.
            ret = srcBuf.readUInt16(ref wGreenAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGreenBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGreenCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreenDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGreenDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreen1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iGreen1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Green strings start at offset 476 and take 192 bytes.
            int iszGreenName = 32;
            ret = srcBuf.readCString(ref szGreenName, iszGreenName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iszGreenDesc = 128;
            ret = srcBuf.readCString(ref szGreenDesc, iszGreenDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iszGreenIcon = 32;
            ret = srcBuf.readCString(ref szGreenIcon, iszGreenIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Blue block begins at offset 668.
            ret = srcBuf.readInt32(ref iBlueGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlueDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBlueDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Blue grade/number pairs run from offset 696 to 719.
            ret = srcBuf.readInt32(ref iBlue1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iBlue3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Blue strings begin at offset 720.
            int iszBlueName = 32;
            ret = srcBuf.readCString(ref szBlueName, iszBlueName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iszBlueDesc = 128;
            ret = srcBuf.readCString(ref szBlueDesc, iszBlueDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iszBlueIcon = 32;
            ret = srcBuf.readCString(ref szBlueIcon, iszBlueIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Purple block begins at offset 912.
            ret = srcBuf.readInt32(ref iPurpleGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurpleDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPurpleDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Purple grade/number pairs sit at offsets 940 to 963.
            ret = srcBuf.readInt32(ref iPurple1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iPurple3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Purple strings start at offset 964.
            int iszPurpleName = 32;
            ret = srcBuf.readCString(ref szPurpleName, iszPurpleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iszPurpleDesc = 128;
            ret = srcBuf.readCString(ref szPurpleDesc, iszPurpleDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iszPurpleIcon = 32;
            ret = srcBuf.readCString(ref szPurpleIcon, iszPurpleIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // dwSkillGroupNum at offset 1156, stored without the upper-bound check that unpack
            // applies.
            ret = srcBuf.readUInt32(ref dwSkillGroupNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Both SkillGroup slots are read, at offsets 1160 and 1164, whatever dwSkillGroupNum
            // says.
            int iSkillGroup = 2;
            for (int i = 0; i < iSkillGroup; i++)
            {
                ret = srcBuf.readUInt32(ref SkillGroup[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }


            // The widths read above add up to 1168 bytes for a successful load.
            return ret;
        }

        /// <summary>
        /// Text entry point. It builds a fresh TdrVisualBuf, fills it through the overload below,
        /// and hands back its text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // The text is copied out even when ret is an error, so the caller gets whatever was
            // printed before the failing step.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints every field in declaration order, each with its bracketed name as the label and
        /// with indent and separator passed along. Arrays print only their counted entries, and
        /// printing stops at the first failing step.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Numbers use the format {0:d}, a plain decimal integer.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Strings go to printString as the whole byte array together with the label.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMountName]", szMountName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteName]", szWhiteName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteDesc]", szWhiteDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteIcon]", szWhiteIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQuality]", szQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuitSkillID]", "{0:d}", iSuitSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartID]", "{0:d}", iStartID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxLevel]", "{0:d}", iMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraNum]", "{0:d}", iCompositeFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraItemId]", "{0:d}", iCompositeFraItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillNum]", "{0:d}", iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The same count checks as pack, applied after the count line is printed. A bad count
            // leaves that line in the output and returns the error before the array.
            if(0 > iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if(3 < iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray receives the label and the count; the loop below then appends the values
            // themselves.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillIDs]", iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            for (int i0 = 0; i0 < iSkillNum; i0++)
            {
                // Each entry is appended as a space and its decimal value. With iSkillNum 2 and
                // entries 7 and 9, the appended text is " 7 9".
                ret = destBuf.sprintf(" {0:d}", SkillIDs[i0]);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            // The separator closes the array line, since the loop does not add one.
            ret = destBuf.sprintf("{0}", separator);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFullLevelAward]", "{0:d}", iFullLevelAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsPruchable]", "{0:d}", iIsPruchable);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // dwGoldPrice is a uint, so {0:d} prints it in decimal without a sign.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGoldPrice]", "{0:d}", dwGoldPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondPrice]", "{0:d}", dwDiamondPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Green block is printed in the same order pack writes it.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenGrade]", "{0:d}", iGreenGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenAFraID]", "{0:d}", iGreenAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenAFraNum]", "{0:d}", wGreenAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenBFraID]", "{0:d}", iGreenBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenBFraNum]", "{0:d}", wGreenBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenCFraID]", "{0:d}", iGreenCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenCFraNum]", "{0:d}", wGreenCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenDFraID]", "{0:d}", iGreenDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenDFraNum]", "{0:d}", wGreenDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen1Grade]", "{0:d}", iGreen1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen1Num]", "{0:d}", iGreen1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Green strings, then the Blue block, follow the same order as in pack.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenName]", szGreenName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenDesc]", szGreenDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenIcon]", szGreenIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueGrade]", "{0:d}", iBlueGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueAFraID]", "{0:d}", iBlueAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueAFraNum]", "{0:d}", wBlueAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueBFraID]", "{0:d}", iBlueBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueBFraNum]", "{0:d}", wBlueBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueCFraID]", "{0:d}", iBlueCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueCFraNum]", "{0:d}", wBlueCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueDFraID]", "{0:d}", iBlueDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueDFraNum]", "{0:d}", wBlueDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue1Grade]", "{0:d}", iBlue1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue1Num]", "{0:d}", iBlue1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue2Grade]", "{0:d}", iBlue2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue2Num]", "{0:d}", iBlue2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue3Grade]", "{0:d}", iBlue3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue3Num]", "{0:d}", iBlue3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Blue strings go through printString like all the others.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueName]", szBlueName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueDesc]", szBlueDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueIcon]", szBlueIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The Purple block mirrors Blue in the printed order too.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleGrade]", "{0:d}", iPurpleGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleAFraID]", "{0:d}", iPurpleAFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleAFraNum]", "{0:d}", wPurpleAFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleBFraID]", "{0:d}", iPurpleBFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleBFraNum]", "{0:d}", wPurpleBFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleCFraID]", "{0:d}", iPurpleCFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleCFraNum]", "{0:d}", wPurpleCFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleDFraID]", "{0:d}", iPurpleDFraID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleDFraNum]", "{0:d}", wPurpleDFraNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple1Grade]", "{0:d}", iPurple1Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple1Num]", "{0:d}", iPurple1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple2Grade]", "{0:d}", iPurple2Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple2Num]", "{0:d}", iPurple2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple3Grade]", "{0:d}", iPurple3Grade);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple3Num]", "{0:d}", iPurple3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleName]", szPurpleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleDesc]", szPurpleDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleIcon]", szPurpleIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count is printed before it is checked, as for iSkillNum.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillGroupNum]", "{0:d}", dwSkillGroupNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A value above 2 returns TDR_ERR_REFER_SURPASS_COUNT, after the count line is already
            // in the output.
            if(2 < dwSkillGroupNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The same array pattern as SkillIDs: label and count, then the values, then the
            // separator.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillGroup]", dwSkillGroupNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            for (int i0 = 0; i0 < dwSkillGroupNum; i0++)
            {
                // With dwSkillGroupNum 1 and SkillGroup[0] 5, this appends " 5".
                ret = destBuf.sprintf(" {0:d}", SkillGroup[i0]);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            ret = destBuf.sprintf("{0}", separator);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reached only if every print succeeded.
            return ret;
        }

        /// <summary>
        /// Checks the array's length and builds a TdrReadBuf, then defers to the overload below.
        /// Any array that passes these checks therefore yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
        /// sizeInfo is left as passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array, or a size larger than the array, with
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };

};
