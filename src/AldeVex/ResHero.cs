/*
 * Holds one hero record and converts it between an object, two binary layouts and labelled text.
 * pack writes every field in a fixed order to a TdrWriteBuf: each string gets a 4-byte length
 * prefix and a zero terminator, and only the skill slots in use are written. unpack reads that
 * same order back, checking every prefix against the bytes left and the field array's length. load
 * reads a second layout in the same order, with fixed 32- or 128-byte string blocks and all three
 * skill slots. visualize prints the fields as text, and each byte-array overload wraps its buffer
 * and calls the buffer-object overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
    /// <summary>
    /// Every operation walks the fields in one shared order: the id, six strings, a block of
    /// scalars with the skill list, then three groups, then the avatar index. Each group holds a
    /// grade, four pairs of a signed ID and a UInt16 count, some grade and count pairs (one for
    /// green, three for blue and purple) and three strings. pack, unpack, load and visualize must
    /// all keep that order, so adding, removing or moving a field means changing all four at the
    /// same place, or data packed by one will be misread by the others.
    /// </summary>
    public class ResHero : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every array at the size the rest of the class relies on. pack caps string
        /// lengths with the literals 32 and 128, and load reads blocks of those widths. unpack
        /// instead checks prefixes against each array's real length. Replacing a field array with
        /// one of another length therefore makes those paths disagree about what is valid. The new
        /// arrays are all zeros, which pack writes as empty strings: a prefix holding 1 followed by
        /// a single zero byte.
        /// </summary>
        public ResHero()
        {
            // Name, icon and quality arrays are 32 bytes, room for at most 31 characters plus the
            // zero terminator, the limit pack enforces with 32 <= iNum.
            szHeroName = new byte[32];
            // Description arrays are 128 bytes, room for at most 127 characters plus the
            // terminator.
            szDesc = new byte[128];
            szWhiteName = new byte[32];
            szWhiteDesc = new byte[128];
            szWhiteIcon = new byte[32];
            szQuality = new byte[32];
            // Three skill slots. iSkillNum says how many are in use, and pack, unpack and
            // visualize reject counts above 3, so their loops never index past this array.
            SkillIDs = new int[3];
            szGreenName = new byte[32];
            szGreenDesc = new byte[128];
            szGreenIcon = new byte[32];
            szBlueName = new byte[32];
            szBlueDesc = new byte[128];
            szBlueIcon = new byte[32];
            szPurpleName = new byte[32];
            szPurpleDesc = new byte[128];
            szPurpleIcon = new byte[32];
        }

        /// <summary>
        /// Both constants are 1 and bound the cutVer that pack, unpack and load accept. Each of
        /// those methods clamps cutVer into this range before reading or writing anything.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field. The constructor has already allocated
        /// the arrays, so no reset or allocation happens here, and calling it on a used object
        /// leaves the old values in place.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }


        /// <summary>
        /// Byte-array entry to packing. A null or empty buffer, or a size larger than the array,
        /// fails with TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written. Otherwise buffer
        /// and size are wrapped in a TdrWriteBuf and the buffer overload does the work. buffer and
        /// usedSize are reassigned only on success, so after any error both still hold whatever the
        /// caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // getBeginPtr supplies the array the writer ended with, and getUsedSize the count
                // of bytes written. For example, a record with every string empty and no skills
                // yields 267: 192 bytes of fixed-width fields plus 5 bytes (prefix and terminator)
                // for each of the 15 strings.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }


        /// <summary>
        /// Writes the record to destBuf field by field and stops at the first failing write or
        /// check, returning that error. Bytes already written stay in destBuf, since nothing here
        /// rewinds it. Integers take 4 bytes, UInt16 counts 2, each used skill 4, and each string 4
        /// plus its length plus 1. Sizes therefore run from 267 bytes (all strings empty, no
        /// skills) to 1224 (ten 32-byte fields at 31 characters, five descriptions at 127, three
        /// skills).
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION such as 7, becomes CURRVERSION (1) here. A
            // cutVer of 1 passes unchanged.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Only values below BASEVERSION fail. After the clamp above, that would need a cutVer
            // that is nonzero and below 1, so with both constants at 1 every cutVer passes as 1
            // and TDR_ERR_CUTVER_TOO_SMALL is not returned.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The hero id goes first as a signed 4-byte value. unpack and load both read it first
            // too, so it must stay at the head of every layout.
            ret = destBuf.writeInt32(iHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iNum = 0;

            // Each string uses a reserve-then-patch sequence. It remembers where the 4-byte prefix
            // goes, reserves those bytes, writes the content and a zero, measures what was
            // written, then stores that count in the reserved slot. Because the count is measured
            // from the buffer rather than taken from iNum, the prefix always matches the bytes
            // that actually follow it.
            int iBeginPos1 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // iBeginPos2 marks the first content byte after the prefix. The prefix value is
            // measured from here, so it never includes its own 4 bytes.
            int iBeginPos2 = destBuf.getUsedSize();

            // cstrlen gives the bytes before the first zero. Names must stay under 32 bytes so the
            // terminator still fits: 31 characters give a prefix of 32, the largest unpack accepts
            // for this 32-byte array.
            iNum = TdrTypeUtil.cstrlen(szHeroName);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Only iNum content bytes are written, and the terminator follows separately. Any
            // bytes after the first zero in szHeroName therefore never reach the buffer.
            ret = destBuf.writeCString(szHeroName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The explicit zero byte is counted as part of the string. unpack rejects a string
            // whose last counted byte is not zero, so dropping this write would make every packed
            // string unreadable.
            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Bytes written since iBeginPos2, content plus terminator. For the name "Ash" that is
            // 3 + 1 = 4, and the whole field, prefix included, occupies 8 bytes.
            UInt32 iStrNum1 = (UInt32)(destBuf.getUsedSize() - iBeginPos2);

            // This writeUInt32 overload is given the saved position iBeginPos1 and fills the
            // reserved slot there. The next field still follows directly after the terminator.
            ret = destBuf.writeUInt32(iStrNum1, iBeginPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szDesc follows the same reserve, write, terminate and patch sequence. Each string
            // gets its own pair of position variables: the odd one for the prefix slot, the even
            // one for the start of the content.
            int iBeginPos3 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos4 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szDesc);
            // A 127-character description gives a prefix of 128, the largest value unpack accepts
            // for szDesc. At 128 characters or more the method returns here, with only the
            // reserved 4-byte slot of this string already in destBuf, left unpatched.
            if (128 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum2 = (UInt32)(destBuf.getUsedSize() - iBeginPos4);

            ret = destBuf.writeUInt32(iStrNum2, iBeginPos3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteName is the second 32-byte name field, with the same 31-character limit as
            // szHeroName.
            int iBeginPos5 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos6 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szWhiteName);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szWhiteName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum3 = (UInt32)(destBuf.getUsedSize() - iBeginPos6);

            ret = destBuf.writeUInt32(iStrNum3, iBeginPos5);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteDesc is capped at 127 characters like szDesc. An empty description still
            // costs 5 bytes: the prefix holding 1 and the single zero.
            int iBeginPos7 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos8 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szWhiteDesc);
            if (128 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szWhiteDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum4 = (UInt32)(destBuf.getUsedSize() - iBeginPos8);

            ret = destBuf.writeUInt32(iStrNum4, iBeginPos7);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szWhiteIcon uses the 31-character limit of the 32-byte arrays.
            int iBeginPos9 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos10 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szWhiteIcon);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szWhiteIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum5 = (UInt32)(destBuf.getUsedSize() - iBeginPos10);

            ret = destBuf.writeUInt32(iStrNum5, iBeginPos9);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szQuality is the last string before the fixed-width block. It is packed as a
            // prefixed string like the others, with the 31-character limit.
            int iBeginPos11 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos12 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szQuality);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szQuality, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum6 = (UInt32)(destBuf.getUsedSize() - iBeginPos12);

            ret = destBuf.writeUInt32(iStrNum6, iBeginPos11);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Six signed 4-byte fields follow with no prefixes or range checks. Their order must
            // match unpack and load exactly, since nothing in the data marks where one ends and
            // the next begins.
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

            ret = destBuf.writeInt32(iDefaultQte);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count is written before it is checked. A count outside 0 to 3 therefore returns
            // an error with its 4 bytes already in destBuf.
            ret = destBuf.writeInt32(iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Negative counts fail with TDR_ERR_MINUS_REFER_VALUE. A count of 0 is valid and
            // writes no skill entries at all.
            if (0 > iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // Counts above 3 would index past the three-slot SkillIDs array, so they fail with
            // TDR_ERR_REFER_SURPASS_COUNT before the loop runs.
            if (3 < iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iSkillNum entries are written, 4 bytes each. With iSkillNum 2,
            // SkillIDs[2] never reaches the buffer, and unpack reads back exactly as many entries
            // as the count says.
            for (int i = 0; i < iSkillNum; i++)
            {
                ret = destBuf.writeInt32(SkillIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // The remaining fixed fields follow straight after the skill entries. Their offsets in
            // the packed data shift by 4 bytes for each skill in use.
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

            // The two price fields are written as unsigned 4-byte values. The surrounding fields
            // in this block are signed.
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

            // Green group: a grade, then four pairs of a signed 4-byte ID and an unsigned 2-byte
            // count, then one grade and count pair, then three strings. The pairs are interleaved,
            // ID then count, not four IDs followed by four counts.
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

            // Each count is written as 2 bytes, so each ID and count pair takes 6 bytes, and the
            // group's numbers total 36 bytes.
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

            // Green has a single grade and count pair here, where the blue and purple groups have
            // three.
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

            // The green group's three strings start here, using the same prefix and terminator
            // sequence as the first six strings.
            int iBeginPos13 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos14 = destBuf.getUsedSize();

            // szGreenName keeps the 31-character limit of the 32-byte arrays.
            iNum = TdrTypeUtil.cstrlen(szGreenName);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szGreenName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum7 = (UInt32)(destBuf.getUsedSize() - iBeginPos14);

            ret = destBuf.writeUInt32(iStrNum7, iBeginPos13);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szGreenDesc is capped at 127 characters for its 128-byte array.
            int iBeginPos15 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos16 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szGreenDesc);
            if (128 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szGreenDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum8 = (UInt32)(destBuf.getUsedSize() - iBeginPos16);

            ret = destBuf.writeUInt32(iStrNum8, iBeginPos15);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szGreenIcon, 31-character limit. After it the blue group's fixed fields begin.
            int iBeginPos17 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos18 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szGreenIcon);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szGreenIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum9 = (UInt32)(destBuf.getUsedSize() - iBeginPos18);

            ret = destBuf.writeUInt32(iStrNum9, iBeginPos17);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The blue group repeats green's shape but has three grade and count pairs instead of
            // one, giving 52 bytes of numbers against green's 36.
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

            // Three grade and count pairs, each made of two signed 4-byte values.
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

            // Blue strings: name, description and icon, with limits of 31, 127 and 31 characters.
            int iBeginPos19 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos20 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szBlueName);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szBlueName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum10 = (UInt32)(destBuf.getUsedSize() - iBeginPos20);

            ret = destBuf.writeUInt32(iStrNum10, iBeginPos19);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szBlueDesc, 127-character limit.
            int iBeginPos21 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos22 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szBlueDesc);
            if (128 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szBlueDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum11 = (UInt32)(destBuf.getUsedSize() - iBeginPos22);

            ret = destBuf.writeUInt32(iStrNum11, iBeginPos21);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szBlueIcon, 31-character limit. The purple group follows it.
            int iBeginPos23 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos24 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szBlueIcon);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szBlueIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum12 = (UInt32)(destBuf.getUsedSize() - iBeginPos24);

            ret = destBuf.writeUInt32(iStrNum12, iBeginPos23);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The purple group has the same 52-byte numeric layout as blue, followed by its three
            // strings.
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

            // Purple strings, again name, description and icon, with limits of 31, 127 and 31
            // characters.
            int iBeginPos25 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos26 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szPurpleName);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPurpleName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum13 = (UInt32)(destBuf.getUsedSize() - iBeginPos26);

            ret = destBuf.writeUInt32(iStrNum13, iBeginPos25);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos27 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos28 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szPurpleDesc);
            if (128 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPurpleDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum14 = (UInt32)(destBuf.getUsedSize() - iBeginPos28);

            ret = destBuf.writeUInt32(iStrNum14, iBeginPos27);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // szPurpleIcon is the last string of the record.
            int iBeginPos29 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int iBeginPos30 = destBuf.getUsedSize();

            iNum = TdrTypeUtil.cstrlen(szPurpleIcon);
            if (32 <= iNum)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPurpleIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            UInt32 iStrNum15 = (UInt32)(destBuf.getUsedSize() - iBeginPos30);

            ret = destBuf.writeUInt32(iStrNum15, iBeginPos29);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The avatar index is the final field, and unpack and load also read it last.
            ret = destBuf.writeInt32(iAvatarIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // ret is TDR_NO_ERROR here, since every failing step above has already returned.
            return ret;
        }


        /// <summary>
        /// Byte-array entry to unpacking, with the same buffer checks as pack. Unlike pack, it
        /// writes usedSize whether or not unpack succeeds, so after an error usedSize reports the
        /// reader's position as getUsedSize gives it at the point of failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }


        /// <summary>
        /// Reads fields in exactly the order pack writes them, assigning each straight into this
        /// object. The first failure returns at once, so fields read before it keep their new
        /// values and later ones keep their old ones, and the object can end up mixing two records.
        /// Each string's prefix is checked before its bytes are copied, and the copied bytes are
        /// checked afterwards.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The id is read first, matching pack.
            ret = srcBuf.readInt32(ref iHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The prefix is read as unsigned. It is compared with the bytes left before any int
            // cast, so values of 2^31 and above are rejected as a short buffer.
            UInt32 iStrNum1 = 0;

            // The prefix counts content plus terminator, exactly as pack measured it. For "Ash" it
            // reads 4.
            ret = srcBuf.readUInt32(ref iStrNum1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The limit is the array's real length, so with the 32-byte default a prefix of 32 is
            // the largest accepted. The array is never resized to fit a longer string.
            if ((int)iStrNum1 > szHeroName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A zero prefix is rejected before the index iStrNum1 - 1 below, where UInt32
            // arithmetic would turn 0 - 1 into 4294967295.
            if (1 > iStrNum1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // The bytes land in szHeroName before the terminator checks run, so a failing check
            // still leaves the new bytes in the field.
            ret = srcBuf.readCString(ref szHeroName, (int)iStrNum1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The last counted byte must be zero. A prefix of 4 followed by 'A','s','h','h' fails
            // here.
            if (0 != szHeroName[iStrNum1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // cstrlen stops at the first zero, so a zero inside the counted bytes shortens the
            // result.
            int i1 = TdrTypeUtil.cstrlen(szHeroName);
            int i2 = i1 + 1;

            // Prefix and terminator position must agree. With prefix 4 and bytes 'A',0,'h',0,
            // cstrlen gives 1, so 2 differs from 4 and the field is rejected with
            // TDR_ERR_STR_LEN_CONFLICT.
            if (iStrNum1 != i2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szDesc goes through the same five tests against its 128-byte array, so prefixes from
            // 1 to 128 pass the size checks.
            UInt32 iStrNum2 = 0;

            ret = srcBuf.readUInt32(ref iStrNum2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum2 > szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szDesc, (int)iStrNum2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szDesc[iStrNum2 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i3 = TdrTypeUtil.cstrlen(szDesc);
            int i4 = i3 + 1;

            if (iStrNum2 != i4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szWhiteName accepts prefixes from 1 to 32.
            UInt32 iStrNum3 = 0;

            ret = srcBuf.readUInt32(ref iStrNum3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum3 > szWhiteName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szWhiteName, (int)iStrNum3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szWhiteName[iStrNum3 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i5 = TdrTypeUtil.cstrlen(szWhiteName);
            int i6 = i5 + 1;

            if (iStrNum3 != i6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szWhiteDesc accepts prefixes from 1 to 128.
            UInt32 iStrNum4 = 0;

            ret = srcBuf.readUInt32(ref iStrNum4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum4 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum4 > szWhiteDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szWhiteDesc, (int)iStrNum4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szWhiteDesc[iStrNum4 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i7 = TdrTypeUtil.cstrlen(szWhiteDesc);
            int i8 = i7 + 1;

            if (iStrNum4 != i8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szWhiteIcon accepts prefixes from 1 to 32.
            UInt32 iStrNum5 = 0;

            ret = srcBuf.readUInt32(ref iStrNum5);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum5 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum5 > szWhiteIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum5)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szWhiteIcon, (int)iStrNum5);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szWhiteIcon[iStrNum5 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i9 = TdrTypeUtil.cstrlen(szWhiteIcon);
            int i10 = i9 + 1;

            if (iStrNum5 != i10)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szQuality is the last string before the fixed-width block, with prefixes from 1 to
            // 32.
            UInt32 iStrNum6 = 0;

            ret = srcBuf.readUInt32(ref iStrNum6);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum6 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum6 > szQuality.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szQuality, (int)iStrNum6);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szQuality[iStrNum6 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i11 = TdrTypeUtil.cstrlen(szQuality);
            int i12 = i11 + 1;

            if (iStrNum6 != i12)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Six fixed 4-byte fields, read without any range checks.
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

            ret = srcBuf.readInt32(ref iDefaultQte);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count is read straight into iSkillNum, so an out-of-range count stays in the
            // field when the checks below return.
            ret = srcBuf.readInt32(ref iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The bounds are the same as in pack, 0 to 3 inclusive.
            if (0 > iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (3 < iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Reads exactly iSkillNum entries into the front of SkillIDs. Slots at or beyond the
            // count keep whatever they held before, for example from an earlier unpack of a record
            // with more skills.
            for (int i = 0; i < iSkillNum; i++)
            {
                ret = srcBuf.readInt32(ref SkillIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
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

            // The prices are read unsigned, matching pack.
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

            // Green numbers: a grade, four ID and UInt16 count pairs, then one grade and count
            // pair, 36 bytes in all.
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
            // Green strings, checked with the same five tests as the first six strings.
            UInt32 iStrNum7 = 0;

            ret = srcBuf.readUInt32(ref iStrNum7);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum7 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum7 > szGreenName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum7)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szGreenName, (int)iStrNum7);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szGreenName[iStrNum7 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i13 = TdrTypeUtil.cstrlen(szGreenName);
            int i14 = i13 + 1;

            if (iStrNum7 != i14)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szGreenDesc accepts prefixes from 1 to 128.
            UInt32 iStrNum8 = 0;

            ret = srcBuf.readUInt32(ref iStrNum8);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum8 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum8 > szGreenDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szGreenDesc, (int)iStrNum8);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szGreenDesc[iStrNum8 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i15 = TdrTypeUtil.cstrlen(szGreenDesc);
            int i16 = i15 + 1;

            if (iStrNum8 != i16)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szGreenIcon accepts prefixes from 1 to 32.
            UInt32 iStrNum9 = 0;

            ret = srcBuf.readUInt32(ref iStrNum9);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum9 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum9 > szGreenIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum9)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szGreenIcon, (int)iStrNum9);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szGreenIcon[iStrNum9 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i17 = TdrTypeUtil.cstrlen(szGreenIcon);
            int i18 = i17 + 1;

            if (iStrNum9 != i18)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Blue numbers, 52 bytes: the green pattern with three grade and count pairs.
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
            // Blue strings, checked the same way: prefixes 1 to 32 for the name and icon, 1 to 128
            // for the description.
            UInt32 iStrNum10 = 0;

            ret = srcBuf.readUInt32(ref iStrNum10);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum10 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum10 > szBlueName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum10)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szBlueName, (int)iStrNum10);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szBlueName[iStrNum10 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i19 = TdrTypeUtil.cstrlen(szBlueName);
            int i20 = i19 + 1;

            if (iStrNum10 != i20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            UInt32 iStrNum11 = 0;

            ret = srcBuf.readUInt32(ref iStrNum11);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum11 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum11 > szBlueDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum11)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szBlueDesc, (int)iStrNum11);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szBlueDesc[iStrNum11 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i21 = TdrTypeUtil.cstrlen(szBlueDesc);
            int i22 = i21 + 1;

            if (iStrNum11 != i22)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            UInt32 iStrNum12 = 0;

            ret = srcBuf.readUInt32(ref iStrNum12);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum12 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum12 > szBlueIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum12)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szBlueIcon, (int)iStrNum12);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szBlueIcon[iStrNum12 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i23 = TdrTypeUtil.cstrlen(szBlueIcon);
            int i24 = i23 + 1;

            if (iStrNum12 != i24)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Purple numbers, the same 52-byte pattern as blue.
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
            // Purple strings, with the same limits as blue.
            UInt32 iStrNum13 = 0;

            ret = srcBuf.readUInt32(ref iStrNum13);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum13 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum13 > szPurpleName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum13)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szPurpleName, (int)iStrNum13);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szPurpleName[iStrNum13 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i25 = TdrTypeUtil.cstrlen(szPurpleName);
            int i26 = i25 + 1;

            if (iStrNum13 != i26)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            UInt32 iStrNum14 = 0;

            ret = srcBuf.readUInt32(ref iStrNum14);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum14 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum14 > szPurpleDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum14)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szPurpleDesc, (int)iStrNum14);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szPurpleDesc[iStrNum14 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i27 = TdrTypeUtil.cstrlen(szPurpleDesc);
            int i28 = i27 + 1;

            if (iStrNum14 != i28)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // szPurpleIcon is the last string.
            UInt32 iStrNum15 = 0;

            ret = srcBuf.readUInt32(ref iStrNum15);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (iStrNum15 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iStrNum15 > szPurpleIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > iStrNum15)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szPurpleIcon, (int)iStrNum15);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 != szPurpleIcon[iStrNum15 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int i29 = TdrTypeUtil.cstrlen(szPurpleIcon);
            int i30 = i29 + 1;

            if (iStrNum15 != i30)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The avatar index closes the record. Any bytes after it are left unread for the
            // caller.
            ret = srcBuf.readInt32(ref iAvatarIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reaching this point means every field was read and every check passed.
            return ret;
        }


        /// <summary>
        /// Byte-array entry to load, with the same buffer checks as unpack. Like unpack, it sets
        /// usedSize even after a failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }


        /// <summary>
        /// Reads the fixed-width layout. The field order is the same as in unpack, but each string
        /// is a raw 32- or 128-byte block with no prefix, and all three skill slots are present
        /// whatever iSkillNum says. No terminator, length or count checks are made, so iSkillNum
        /// can come back negative or above 3. The widths add up to 1164 bytes for a full record.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Turns the reader's endian handling off before the first read and never turns it back
            // on, so the TdrReadBuf passed by ref stays in that mode for the caller afterwards.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same cutVer clamping as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref iHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // iNum is the block width, always the full array length, so load reads 32 bytes for
            // szHeroName whatever its content and whether or not a zero falls inside the block.
            int iNum = 32;
            ret = srcBuf.readCString(ref szHeroName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Descriptions are 128-byte blocks.
            iNum = 128;
            ret = srcBuf.readCString(ref szDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 32;
            ret = srcBuf.readCString(ref szWhiteName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 128;
            ret = srcBuf.readCString(ref szWhiteDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 32;
            ret = srcBuf.readCString(ref szWhiteIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 32;
            ret = srcBuf.readCString(ref szQuality, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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

            ret = srcBuf.readInt32(ref iDefaultQte);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // iSkillNum is stored as read, and unlike in unpack no range check follows.
            ret = srcBuf.readInt32(ref iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // All three slots are read, 12 bytes, regardless of the count, so every field after
            // this point sits at a fixed offset.
            for (int i = 0; i < 3; i++)
            {
                ret = srcBuf.readInt32(ref SkillIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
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
            // Green strings as three fixed blocks of 32, 128 and 32 bytes, 192 in all.
            iNum = 32;
            ret = srcBuf.readCString(ref szGreenName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 128;
            ret = srcBuf.readCString(ref szGreenDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 32;
            ret = srcBuf.readCString(ref szGreenIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
            // Blue strings, another 192 bytes.
            iNum = 32;
            ret = srcBuf.readCString(ref szBlueName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 128;
            ret = srcBuf.readCString(ref szBlueDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 32;
            ret = srcBuf.readCString(ref szBlueIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
            // Purple strings, the last 192 bytes before the avatar index.
            iNum = 32;
            ret = srcBuf.readCString(ref szPurpleName, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 128;
            ret = srcBuf.readCString(ref szPurpleDesc, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            iNum = 32;
            ret = srcBuf.readCString(ref szPurpleIcon, iNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The avatar index is the final 4 bytes, ending the 1164-byte record.
            ret = srcBuf.readInt32(ref iAvatarIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it and hands back its text. buffer is assigned even
        /// when an error stops printing early, so the caller gets the partial text up to the
        /// failing field along with the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }


        /// <summary>
        /// Prints one labelled entry per field, in the same order as pack, passing indent and
        /// separator to each print. Labels are the field names in brackets, numbers use the {0:d}
        /// format, and byte arrays go through printString. The first failing print or check returns
        /// at once, leaving destBuf with the entries written before it.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", iHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeroName]", szHeroName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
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
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefaultQte]", "{0:d}", iDefaultQte);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The count gets its own entry before the array, like any other integer field.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillNum]", "{0:d}", iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Printing the skill array uses iSkillNum as a length, so the 0 to 3 range is enforced
            // here too. An out-of-range count has already been printed on its own line before this
            // error returns.
            if (0 > iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (3 < iSkillNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // printArray receives the label and the count, and the entries are then appended
            // directly after what it writes.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillIDs]", iSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Each entry is appended as a space and the decimal value. With iSkillNum 2 and
            // SkillIDs {5, 9, 0}, the text appended is " 5 9".
            for (int i = 0; i < (int)iSkillNum; i++)
            {
                ret = destBuf.sprintf(" {0:d}", SkillIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }
            // The separator is written once after the entries, since the sprintf calls above add
            // only their own text.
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
            // The unsigned prices use the same {0:d} format as the signed fields.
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
            // The UInt16 counts also print with {0:d}.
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
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAvatarIndex]", "{0:d}", iAvatarIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // TDR_NO_ERROR when every entry printed.
            return ret;
        }


        /// <summary>
        /// Checks that buffer is non-empty and that size fits it, wraps the buffer in a TdrReadBuf
        /// and delegates. The delegate always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this
        /// overload returns either that or TDR_ERR_INVALID_BUFFER_PARAMETER, and sizeInfo is never
        /// assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }


        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo, so a
        /// caller cannot learn a record's length from this method. It must unpack or load the
        /// record instead.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Written and read first in every layout.
        /// </summary>
        public Int32 iHeroID;
        /// <summary>
        /// The string fields hold zero-terminated bytes in fixed arrays. Their lengths, set in the
        /// constructor, decide what unpack accepts, while pack and load use the literal widths 32
        /// and 128.
        /// </summary>
        public byte[] szHeroName;
        public byte[] szDesc;
        public byte[] szWhiteName;
        public byte[] szWhiteDesc;
        public byte[] szWhiteIcon;
        public byte[] szQuality;
        public Int32 iSuitSkillID;
        public Int32 iStartID;
        public Int32 iMaxLevel;
        public Int32 iCompositeFraNum;
        public Int32 iCompositeFraItemId;
        public Int32 iDefaultQte;
        /// <summary>
        /// Number of SkillIDs entries in use. pack, unpack and visualize require 0 to 3, while load
        /// stores any value it reads.
        /// </summary>
        public Int32 iSkillNum;
        /// <summary>
        /// Always three slots. pack and unpack touch only the first iSkillNum of them, and load all
        /// three.
        /// </summary>
        public Int32[] SkillIDs;
        public Int32 iFullLevelAward;
        public Int32 iIsPruchable;
        /// <summary>
        /// Unsigned, unlike the neighbouring 4-byte fields, in both directions.
        /// </summary>
        public UInt32 dwGoldPrice;
        public UInt32 dwDiamondPrice;
        /// <summary>
        /// Start of the green group. The blue and purple fields below follow the same pattern, with
        /// three grade and count pairs instead of one.
        /// </summary>
        public Int32 iGreenGrade;
        public Int32 iGreenAFraID;
        /// <summary>
        /// The UInt16 fields are 2 bytes in every layout, and each follows the Int32 ID before it.
        /// </summary>
        public UInt16 wGreenAFraNum;
        public Int32 iGreenBFraID;
        public UInt16 wGreenBFraNum;
        public Int32 iGreenCFraID;
        public UInt16 wGreenCFraNum;
        public Int32 iGreenDFraID;
        public UInt16 wGreenDFraNum;
        public Int32 iGreen1Grade;
        public Int32 iGreen1Num;
        /// <summary>
        /// Green strings follow the group's numbers in every layout.
        /// </summary>
        public byte[] szGreenName;
        public byte[] szGreenDesc;
        public byte[] szGreenIcon;
        /// <summary>
        /// Blue group: 52 bytes of numbers, then three strings.
        /// </summary>
        public Int32 iBlueGrade;
        public Int32 iBlueAFraID;
        public UInt16 wBlueAFraNum;
        public Int32 iBlueBFraID;
        public UInt16 wBlueBFraNum;
        public Int32 iBlueCFraID;
        public UInt16 wBlueCFraNum;
        public Int32 iBlueDFraID;
        public UInt16 wBlueDFraNum;
        public Int32 iBlue1Grade;
        public Int32 iBlue1Num;
        public Int32 iBlue2Grade;
        public Int32 iBlue2Num;
        public Int32 iBlue3Grade;
        public Int32 iBlue3Num;
        public byte[] szBlueName;
        public byte[] szBlueDesc;
        public byte[] szBlueIcon;
        /// <summary>
        /// Purple group, the same shape as blue.
        /// </summary>
        public Int32 iPurpleGrade;
        public Int32 iPurpleAFraID;
        public UInt16 wPurpleAFraNum;
        public Int32 iPurpleBFraID;
        public UInt16 wPurpleBFraNum;
        public Int32 iPurpleCFraID;
        public UInt16 wPurpleCFraNum;
        public Int32 iPurpleDFraID;
        public UInt16 wPurpleDFraNum;
        public Int32 iPurple1Grade;
        public Int32 iPurple1Num;
        public Int32 iPurple2Grade;
        public Int32 iPurple2Num;
        public Int32 iPurple3Grade;
        public Int32 iPurple3Num;
        public byte[] szPurpleName;
        public byte[] szPurpleDesc;
        public byte[] szPurpleIcon;
        /// <summary>
        /// Last field of the record in every layout.
        /// </summary>
        public Int32 iAvatarIndex;
    }
}
