/*
 * Holds one record made of fixed-capacity byte-string buffers, Int32, UInt16 and UInt32 scalars,
 * and two small counted arrays, and converts it to and from binary buffers through the tsf4g TDR
 * library. pack writes each string behind a 4-byte length that is filled in after the bytes are
 * written. unpack reads that form back, checking every length and count before it is used. load
 * reads a different, fixed-width layout in which each string takes its full capacity and every
 * array slot is present, and visualize renders the fields as labelled text. All four walk the
 * fields in one shared order, so that order is the byte layout and has to change in every method
 * together.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
//ResPet
public class ResPet :
        tsf4g_csharp_interface
{
    /// <summary>
    /// pack, unpack and load each clamp their cutVer argument into the range set by this pair. A
    /// value of 0, or anything above CURRVERSION, becomes CURRVERSION, and a result below
    /// BASEVERSION is rejected with TDR_ERR_CUTVER_TOO_SMALL. With both constants at 1, every
    /// cutVer ends up as 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// No read or write in this class branches on the normalized cutVer. Raising CURRVERSION on its
    /// own would therefore change which cutVer values are accepted, but not the bytes produced or
    /// consumed.
    /// </summary>
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// iID is the first field in every layout. pack, unpack and load all handle it as a plain Int32
    /// before any string, so a record always begins with it.
    /// </summary>
    public Int32 iID;
    /// <summary>
    /// Holds a zero-terminated byte string in a 32-byte array. pack refuses content whose cstrlen
    /// reaches 32, so that the terminator still fits. unpack refuses a stored length above
    /// szName.GetLength(0), so giving this array a different size changes what unpack accepts.
    /// </summary>
    public Byte[] szName;
    public Byte[] szWhiteName;
    /// <summary>
    /// The Desc strings get 128-byte arrays, so pack allows up to 127 content bytes for them. The
    /// Name and Icon strings get 32-byte arrays and allow 31.
    /// </summary>
    public Byte[] szWhiteDesc;
    /// <summary>
    /// Together with szWhiteName and szWhiteDesc, this is one of the three strings written right
    /// after szName. szDesc then closes the first group of five strings, before the scalars start.
    /// </summary>
    public Byte[] szWhiteIcon;
    public Byte[] szDesc;
    /// <summary>
    /// From iQuality to iCompositeFraItemId the fields are plain Int32 values. They are written and
    /// read back to back, with no range check beyond the buffer call's own result.
    /// </summary>
    public Int32 iQuality;
    public Int32 iSuitSkillID;
    public Int32 iStartID;
    public Int32 iMaxLevel;
    public Int32 iCompositeFraNum;
    public Int32 iCompositeFraItemId;
    /// <summary>
    /// Counts the valid entries at the front of SkillIDs. pack, unpack and visualize reject a value
    /// below 0 or above 3 (the array's length) and touch only that many slots. load reads this
    /// count but ignores it and always reads all three slots.
    /// </summary>
    public Int32 iSkillNum;
    /// <summary>
    /// The constructor fixes this array at 3 slots. Slots past iSkillNum keep whatever they already
    /// held: pack skips them, and unpack writes only the counted ones.
    /// </summary>
    public Int32[] SkillIDs;
    public Int32 iFullLevelAward;
    /// <summary>
    /// Like the other Int32 scalars, this field is copied through unchanged. No method checks its
    /// value.
    /// </summary>
    public Int32 iIsPruchable;
    /// <summary>
    /// dwGoldPrice and dwDiamondPrice are the first unsigned scalars in the order. They go through
    /// writeUInt32 and readUInt32 rather than the Int32 calls, so their types must stay in step
    /// with those calls.
    /// </summary>
    public UInt32 dwGoldPrice;
    public UInt32 dwDiamondPrice;
    /// <summary>
    /// The green block is a grade, then four Int32 and UInt16 pairs lettered A to D, then one grade
    /// and number pair, then three strings. The blue and purple blocks repeat this shape with two
    /// more grade and number pairs.
    /// </summary>
    public Int32 iGreenGrade;
    public Int32 iGreenAFraID;
    /// <summary>
    /// Each lettered UInt16 goes through writeUInt16 and readUInt16 at this exact point. Changing
    /// its type here without changing those calls would shift every field that follows in the
    /// stream.
    /// </summary>
    public UInt16 wGreenAFraNum;
    public Int32 iGreenBFraID;
    public UInt16 wGreenBFraNum;
    public Int32 iGreenCFraID;
    public UInt16 wGreenCFraNum;
    public Int32 iGreenDFraID;
    public UInt16 wGreenDFraNum;
    /// <summary>
    /// iGreen1Grade and iGreen1Num form the only grade and number pair in the green block. The blue
    /// and purple blocks carry three such pairs each.
    /// </summary>
    public Int32 iGreen1Grade;
    public Int32 iGreen1Num;
    /// <summary>
    /// The green strings come after iGreen1Num. They use the same capacities as the first group: 32
    /// bytes for the name, 128 for the description and 32 for the icon.
    /// </summary>
    public Byte[] szGreenName;
    public Byte[] szGreenDesc;
    public Byte[] szGreenIcon;
    /// <summary>
    /// The blue block keeps the green block's scalar layout and adds pairs 2 and 3 before its
    /// strings. It is therefore four Int32 values longer than the green block.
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
    /// <summary>
    /// The three grade and number pairs are handled in order 1, 2, 3, each as two Int32 values,
    /// grade first.
    /// </summary>
    public Int32 iBlue1Grade;
    public Int32 iBlue1Num;
    public Int32 iBlue2Grade;
    public Int32 iBlue2Num;
    public Int32 iBlue3Grade;
    public Int32 iBlue3Num;
    /// <summary>
    /// The blue strings follow iBlue3Num and are checked against the same 32, 128 and 32 limits as
    /// the other string groups.
    /// </summary>
    public Byte[] szBlueName;
    public Byte[] szBlueDesc;
    public Byte[] szBlueIcon;
    /// <summary>
    /// The purple block has exactly the blue block's shape. The three blocks always appear in
    /// green, blue, purple order in every method.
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
    /// <summary>
    /// These pairs mirror iBlue1Grade through iBlue3Num, and every method handles them in the same
    /// positions.
    /// </summary>
    public Int32 iPurple1Grade;
    public Int32 iPurple1Num;
    public Int32 iPurple2Grade;
    public Int32 iPurple2Num;
    public Int32 iPurple3Grade;
    public Int32 iPurple3Num;
    /// <summary>
    /// The purple strings are the last strings in the record. Only dwSkillGroupNum and its array
    /// come after them.
    /// </summary>
    public Byte[] szPurpleName;
    public Byte[] szPurpleDesc;
    public Byte[] szPurpleIcon;
    /// <summary>
    /// Counts the valid entries in SkillGroup. Because it is unsigned, pack, unpack and visualize
    /// test only an upper bound of 2. load reads it but always fills both slots anyway.
    /// </summary>
    public UInt32 dwSkillGroupNum;
    /// <summary>
    /// The constructor gives this array two slots. That length is the upper bound tested against
    /// dwSkillGroupNum, and it is the fixed loop count in load.
    /// </summary>
    public UInt32[] SkillGroup;

    /// <summary>
    /// Allocates every array at its fixed capacity. These sizes must match the literal limits used
    /// elsewhere: 32 and 128 in pack's length checks and in load's read widths, and 3 and 2 in the
    /// count checks and load's loops. A fresh instance has all-zero arrays and zero scalars, so it
    /// packs as empty strings and zero counts.
    /// </summary>
    public ResPet()
    {
        // A 32-byte name buffer allows 31 content bytes in pack. It also bounds the largest stored
        // length unpack will take for this field, which is 32.
        szName =new Byte[32];
        szWhiteName =new Byte[32];
        szWhiteDesc =new Byte[128];
        szWhiteIcon =new Byte[32];
        szDesc =new Byte[128];
        // Three slots match the upper bound of 3 enforced on iSkillNum, so any index the counted
        // loops use stays inside the array.
        SkillIDs =new Int32[3];
        szGreenName =new Byte[32];
        szGreenDesc =new Byte[128];
        szGreenIcon =new Byte[32];
        szBlueName =new Byte[32];
        szBlueDesc =new Byte[128];
        szBlueIcon =new Byte[32];
        szPurpleName =new Byte[32];
        szPurpleDesc =new Byte[128];
        szPurpleIcon =new Byte[32];
        // Two slots match the bound of 2 on dwSkillGroupNum and the two reads load always
        // performs.
        SkillGroup =new UInt32[2];
    }

    /// <summary>
    /// Leaves every field untouched and reports success. A reused instance therefore keeps its
    /// earlier values until unpack or load overwrite them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    /// <summary>
    /// Byte-array entry point for pack. The argument check rejects a null or empty array, and a
    /// size larger than the array; size may be smaller than the array. buffer and usedSize are
    /// updated only when the inner pack succeeds. On any error the caller's variables keep their
    /// previous values.
    /// </summary>
    public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
    {
        // The order of the conditions matters. The null test comes first, so GetLength is never
        // called on a null reference.
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The write buffer receives size rather than the array length as its limit.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The caller's array reference is replaced with whatever array getBeginPtr reports.
            // After a successful call, the caller's variable may therefore refer to a different
            // array than the one passed in.
            buffer = destBuf.getBeginPtr();
            // usedSize is the number of bytes the record took. With every string empty, each
            // string contributes only its 4-byte length slot plus a single 0 byte.
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes the fields in the shared order and stops at the first error, which it returns.
    /// Nothing is rolled back, so the buffer then holds a partial record. Each string is written in
    /// four steps: note the position, reserve 4 bytes, write the bytes and a 0 terminator, then
    /// write the measured length back into the reserved slot. Counted arrays write their count
    /// first, then validate it, then write only that many elements.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Both 0 and any value above CURRVERSION become CURRVERSION. With the constants shown, 0
        // becomes 1, 7 becomes 1, and 1 stays 1.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // This can fail only if BASEVERSION is raised above the value cutVer was clamped to. With
        // both constants at 1, the normalized cutVer never falls below it.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // iID is written first, so a record packed here starts with the same Int32 that unpack and
        // load read first.
        iRet = destBuf.writeInt32(iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //reserve_size for szName
        Int32 iUsedSizeFieldPos_szName = destBuf.getUsedSize();
        // The position recorded just above is where this 4-byte slot begins. The slot stays
        // unfilled until the string has been written, because its length is not known before then.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Content starts at this point. The patched length is measured from here, so it counts the
        // string and its terminator but not the 4-byte slot itself.
        Int32 iBeginUsedSize_szName = destBuf.getUsedSize();

        // cstrlen gives the number of bytes before the first zero byte. Any count of 32 or more is
        // refused, so at most 31 bytes plus the terminator are stored, which matches the 32-byte
        // limit unpack applies.
        Int32 iStrSztMaxLen_szName = TdrTypeUtil.cstrlen(szName);
        if (iStrSztMaxLen_szName >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // Only the counted bytes are written, not the whole 32-byte array. Anything in szName
        // after its first zero byte never reaches the stream.
        iRet = destBuf.writeCString(szName, iStrSztMaxLen_szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The terminator is written separately from the content. As a result, the stored length is
        // always content plus 1, and unpack can require that the last stored byte is 0.
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szName refer size
        Int32 iRefSizeActual_szName = destBuf.getUsedSize() - iBeginUsedSize_szName;            
        // Fills the reserved slot with the measured length. For example, szName "abc" writes 3
        // bytes plus the 0, so getUsedSize has grown by 4 since iBeginUsedSize_szName, and 4 is
        // written at iUsedSizeFieldPos_szName. An empty name stores 1.
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szName, iUsedSizeFieldPos_szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szWhiteName
        Int32 iUsedSizeFieldPos_szWhiteName = destBuf.getUsedSize();
        // szWhiteName goes through the same reserve, write and patch steps as szName, each with
        // its own saved position and start offset.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szWhiteName = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szWhiteName = TdrTypeUtil.cstrlen(szWhiteName);
        // This uses the same 32-byte limit as szName, so 31 content bytes is the longest name
        // accepted.
        if (iStrSztMaxLen_szWhiteName >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szWhiteName, iStrSztMaxLen_szWhiteName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szWhiteName refer size
        Int32 iRefSizeActual_szWhiteName = destBuf.getUsedSize() - iBeginUsedSize_szWhiteName;            
        // If this write into the earlier slot fails, the method returns. The record is then left
        // with an unpatched length in front of szWhiteName.
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szWhiteName, iUsedSizeFieldPos_szWhiteName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szWhiteDesc
        Int32 iUsedSizeFieldPos_szWhiteDesc = destBuf.getUsedSize();
        // The Desc strings reserve the same 4-byte slot as the names. Only the content limit
        // differs.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szWhiteDesc = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szWhiteDesc = TdrTypeUtil.cstrlen(szWhiteDesc);
        // The limit rises to 128 to match szWhiteDesc's 128-byte array. That allows up to 127
        // bytes plus the terminator, so this field's stored length ranges from 1 to 128.
        if (iStrSztMaxLen_szWhiteDesc >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szWhiteDesc, iStrSztMaxLen_szWhiteDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szWhiteDesc refer size
        Int32 iRefSizeActual_szWhiteDesc = destBuf.getUsedSize() - iBeginUsedSize_szWhiteDesc;            
        // A description of 100 bytes produces a patched value of 101, because the terminator is
        // counted as well.
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szWhiteDesc, iUsedSizeFieldPos_szWhiteDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szWhiteIcon
        Int32 iUsedSizeFieldPos_szWhiteIcon = destBuf.getUsedSize();
        // szWhiteIcon is the last of the White strings and is handled exactly like szWhiteName.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szWhiteIcon = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szWhiteIcon = TdrTypeUtil.cstrlen(szWhiteIcon);
        // This is a 32-byte limit, like the other Icon fields.
        if (iStrSztMaxLen_szWhiteIcon >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szWhiteIcon, iStrSztMaxLen_szWhiteIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szWhiteIcon refer size
        Int32 iRefSizeActual_szWhiteIcon = destBuf.getUsedSize() - iBeginUsedSize_szWhiteIcon;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szWhiteIcon, iUsedSizeFieldPos_szWhiteIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szDesc
        Int32 iUsedSizeFieldPos_szDesc = destBuf.getUsedSize();
        // szDesc closes the first group of five strings. Its reserve and patch steps mirror
        // szWhiteDesc.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szDesc = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szDesc = TdrTypeUtil.cstrlen(szDesc);
        // A 128-byte limit applies, matching szDesc's capacity.
        if (iStrSztMaxLen_szDesc >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szDesc, iStrSztMaxLen_szDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szDesc refer size
        Int32 iRefSizeActual_szDesc = destBuf.getUsedSize() - iBeginUsedSize_szDesc;            
        // After this patch, every string in the first group has its correct length in front of it,
        // and the scalars follow.
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szDesc, iUsedSizeFieldPos_szDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // From here until iSkillNum, each Int32 is written as it stands, with no range checks.
        iRet = destBuf.writeInt32(iQuality);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iSuitSkillID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iStartID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iMaxLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // iCompositeFraNum and iCompositeFraItemId are plain values. Neither one counts elements
        // in this record.
        iRet = destBuf.writeInt32(iCompositeFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iCompositeFraItemId);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The count is written before it is validated. An out-of-range iSkillNum therefore fails
        // after the count is already in the buffer.
        iRet = destBuf.writeInt32(iSkillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //check refer low bound
        if (0 > iSkillNum)
        {
            // A negative count ends packing with TDR_ERR_MINUS_REFER_VALUE before any SkillIDs
            // element is written.
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        //check refer up bound
        if (3 < iSkillNum)
        {
            // A count above 3 would index past SkillIDs' three slots, so it is refused with
            // TDR_ERR_REFER_SURPASS_COUNT.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Writes only the first iSkillNum slots. With iSkillNum 2 and SkillIDs {11, 22, 33}, the
        // stream gets 11 and 22, and 33 is dropped. With 0, nothing is written, and unpack uses
        // the count just written to know how many values follow.
        for (int i0 = 0; i0 < iSkillNum; ++i0)
        {
        iRet = destBuf.writeInt32(SkillIDs[i0]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        }
        // From here on the layout is fixed: four scalars, then the green, blue and purple blocks,
        // each a run of scalars followed by three strings, then the SkillGroup count and elements.
        iRet = destBuf.writeInt32(iFullLevelAward);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // iIsPruchable is written as it stands. No method here treats it as a flag or limits it to
        // 0 and 1.
        iRet = destBuf.writeInt32(iIsPruchable);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // This is an unsigned write; unpack and load read the field back with readUInt32 at the
        // same position.
        iRet = destBuf.writeUInt32(dwGoldPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwDiamondPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Start of the green block. Its scalar run ends with iGreen1Num, and its three strings
        // follow.
        iRet = destBuf.writeInt32(iGreenGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iGreenAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Each lettered pair is an Int32 ID followed by a UInt16 written with writeUInt16. Readers
        // must call readUInt16 at the matching spot, as unpack and load do.
        iRet = destBuf.writeUInt16(wGreenAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iGreenBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wGreenBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iGreenCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wGreenCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iGreenDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wGreenDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The green block's single grade and number pair comes after all four lettered pairs.
        iRet = destBuf.writeInt32(iGreen1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iGreen1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //reserve_size for szGreenName
        Int32 iUsedSizeFieldPos_szGreenName = destBuf.getUsedSize();
        // The green strings use the same reserve and patch steps, with their own saved positions,
        // so their lengths are independent of the first group's.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szGreenName = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szGreenName = TdrTypeUtil.cstrlen(szGreenName);
        // The green name limit is 32, as for every Name field.
        if (iStrSztMaxLen_szGreenName >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szGreenName, iStrSztMaxLen_szGreenName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szGreenName refer size
        Int32 iRefSizeActual_szGreenName = destBuf.getUsedSize() - iBeginUsedSize_szGreenName;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szGreenName, iUsedSizeFieldPos_szGreenName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szGreenDesc
        Int32 iUsedSizeFieldPos_szGreenDesc = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szGreenDesc = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szGreenDesc = TdrTypeUtil.cstrlen(szGreenDesc);
        // The green description limit is 128, giving a stored length of at most 128.
        if (iStrSztMaxLen_szGreenDesc >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szGreenDesc, iStrSztMaxLen_szGreenDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szGreenDesc refer size
        Int32 iRefSizeActual_szGreenDesc = destBuf.getUsedSize() - iBeginUsedSize_szGreenDesc;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szGreenDesc, iUsedSizeFieldPos_szGreenDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szGreenIcon
        Int32 iUsedSizeFieldPos_szGreenIcon = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szGreenIcon = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szGreenIcon = TdrTypeUtil.cstrlen(szGreenIcon);
        // The green icon limit is 32. This string ends the green block.
        if (iStrSztMaxLen_szGreenIcon >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szGreenIcon, iStrSztMaxLen_szGreenIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szGreenIcon refer size
        Int32 iRefSizeActual_szGreenIcon = destBuf.getUsedSize() - iBeginUsedSize_szGreenIcon;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szGreenIcon, iUsedSizeFieldPos_szGreenIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // Start of the blue block. It has the green block's lettered pairs, then three grade and
        // number pairs instead of one.
        iRet = destBuf.writeInt32(iBlueGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlueAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wBlueAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlueBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wBlueBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlueCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wBlueCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlueDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wBlueDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The three blue grade and number pairs are written in order 1, 2, 3, each grade before
        // its number.
        iRet = destBuf.writeInt32(iBlue1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlue1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Pair 2 sits between pair 1 and pair 3. Swapping pairs here without swapping them in
        // unpack and load would mislabel the values.
        iRet = destBuf.writeInt32(iBlue2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlue2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlue3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBlue3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //reserve_size for szBlueName
        Int32 iUsedSizeFieldPos_szBlueName = destBuf.getUsedSize();
        // The blue strings follow iBlue3Num and use the same four steps as every other string.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szBlueName = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szBlueName = TdrTypeUtil.cstrlen(szBlueName);
        if (iStrSztMaxLen_szBlueName >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szBlueName, iStrSztMaxLen_szBlueName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szBlueName refer size
        Int32 iRefSizeActual_szBlueName = destBuf.getUsedSize() - iBeginUsedSize_szBlueName;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szBlueName, iUsedSizeFieldPos_szBlueName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szBlueDesc
        Int32 iUsedSizeFieldPos_szBlueDesc = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szBlueDesc = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szBlueDesc = TdrTypeUtil.cstrlen(szBlueDesc);
        // The blue description limit is 128.
        if (iStrSztMaxLen_szBlueDesc >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szBlueDesc, iStrSztMaxLen_szBlueDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szBlueDesc refer size
        Int32 iRefSizeActual_szBlueDesc = destBuf.getUsedSize() - iBeginUsedSize_szBlueDesc;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szBlueDesc, iUsedSizeFieldPos_szBlueDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szBlueIcon
        Int32 iUsedSizeFieldPos_szBlueIcon = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szBlueIcon = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szBlueIcon = TdrTypeUtil.cstrlen(szBlueIcon);
        // The blue icon limit is 32. The purple block begins after this string.
        if (iStrSztMaxLen_szBlueIcon >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szBlueIcon, iStrSztMaxLen_szBlueIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szBlueIcon refer size
        Int32 iRefSizeActual_szBlueIcon = destBuf.getUsedSize() - iBeginUsedSize_szBlueIcon;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szBlueIcon, iUsedSizeFieldPos_szBlueIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // The purple block follows the blue block's shape field for field.
        iRet = destBuf.writeInt32(iPurpleGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurpleAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wPurpleAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurpleBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wPurpleBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurpleCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wPurpleCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurpleDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wPurpleDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The purple grade and number pairs mirror the blue ones, written in order 1, 2, 3.
        iRet = destBuf.writeInt32(iPurple1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurple1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurple2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurple2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurple3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPurple3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //reserve_size for szPurpleName
        Int32 iUsedSizeFieldPos_szPurpleName = destBuf.getUsedSize();
        // The purple strings are the last strings in the record.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szPurpleName = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szPurpleName = TdrTypeUtil.cstrlen(szPurpleName);
        if (iStrSztMaxLen_szPurpleName >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szPurpleName, iStrSztMaxLen_szPurpleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szPurpleName refer size
        Int32 iRefSizeActual_szPurpleName = destBuf.getUsedSize() - iBeginUsedSize_szPurpleName;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szPurpleName, iUsedSizeFieldPos_szPurpleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szPurpleDesc
        Int32 iUsedSizeFieldPos_szPurpleDesc = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szPurpleDesc = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szPurpleDesc = TdrTypeUtil.cstrlen(szPurpleDesc);
        // The purple description limit is 128.
        if (iStrSztMaxLen_szPurpleDesc >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szPurpleDesc, iStrSztMaxLen_szPurpleDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szPurpleDesc refer size
        Int32 iRefSizeActual_szPurpleDesc = destBuf.getUsedSize() - iBeginUsedSize_szPurpleDesc;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szPurpleDesc, iUsedSizeFieldPos_szPurpleDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        //reserve_size for szPurpleIcon
        Int32 iUsedSizeFieldPos_szPurpleIcon = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        Int32 iBeginUsedSize_szPurpleIcon = destBuf.getUsedSize();

        Int32 iStrSztMaxLen_szPurpleIcon = TdrTypeUtil.cstrlen(szPurpleIcon);
        // The purple icon limit is 32. After this string only the SkillGroup count and elements
        // remain.
        if (iStrSztMaxLen_szPurpleIcon >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szPurpleIcon, iStrSztMaxLen_szPurpleIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        //fix szPurpleIcon refer size
        Int32 iRefSizeActual_szPurpleIcon = destBuf.getUsedSize() - iBeginUsedSize_szPurpleIcon;            
        iRet = destBuf.writeUInt32((UInt32)iRefSizeActual_szPurpleIcon, iUsedSizeFieldPos_szPurpleIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // As with iSkillNum, the count goes out before its bound is checked. Being unsigned, it
        // needs no lower-bound test.
        iRet = destBuf.writeUInt32(dwSkillGroupNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //check refer up bound
        if (2 < dwSkillGroupNum)
        {
            // SkillGroup has two slots, so any count above 2 is refused.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Writes the first dwSkillGroupNum slots. For example, a count of 1 writes SkillGroup[0]
        // only.
        for (int i0 = 0; i0 < dwSkillGroupNum; ++i0)
        {
        iRet = destBuf.writeUInt32(SkillGroup[i0]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        }
        // On success iRet holds the last write's result. If dwSkillGroupNum is 0, it is the result
        // of writing the count itself.
        return iRet;
    }

    /// <summary>
    /// Byte-array entry point for unpack, with the same argument check as pack. Unlike pack,
    /// usedSize is assigned whether or not the inner unpack succeeds, so after a failure it shows
    /// how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The read buffer receives size, not the array length, as its limit.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // This assignment runs before iRet is examined, which is why usedSize is updated on
        // failure too.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads fields in the order pack writes them, overwriting this instance's fields as it goes.
    /// It returns at the first error, so fields already read stay replaced and later ones keep
    /// their old values. For each string it checks the stored length against the remaining input,
    /// the target array's length and a minimum of 1, reads that many bytes, then requires the final
    /// byte to be 0 and no earlier 0.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // The same cutVer normalization as pack, so both directions accept exactly the same cutVer
        // values.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // iID is read first, matching its position in pack.
        iRet = srcBuf.readInt32(ref iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //refer size of szName
        UInt32 iRefSize_szName = 0;
        // Reads the 4-byte length that pack patched in front of szName.
        iRet = srcBuf.readUInt32(ref iRefSize_szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A length larger than what remains in the buffer is refused before any string byte is
        // read, so a truncated record stops here with TDR_ERR_SHORT_BUF_FOR_READ.
        if (iRefSize_szName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The length may not exceed szName's 32 bytes, because the string is read into that array.
        if (iRefSize_szName > szName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // A stored length of 0 cannot hold even the terminator, so it is refused as too small.
        // This also keeps the index used below at 0 or above.
        if (1 > iRefSize_szName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // Reads iRefSize_szName bytes into szName.
        iRet = srcBuf.readCString(ref szName, (Int32)iRefSize_szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The final stored byte must be the terminator pack appends. A length of 4 with bytes a,
        // b, c, 0 passes; a, b, c, d fails with TDR_ERR_STR_LEN_CONFLICT.
        if (0 != szName[iRefSize_szName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // This check rejects an embedded zero. For length 4 with bytes a, 0, c, 0, cstrlen gives
        // 1, so 2 does not equal 4 and the read fails. Together with the check above, the stored
        // length must be exactly content plus 1.
        Int32 iActual_szName = TdrTypeUtil.cstrlen(szName) + 1;
        if (iRefSize_szName != iActual_szName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szWhiteName
        UInt32 iRefSize_szWhiteName = 0;
        // szWhiteName repeats the same sequence: read the length, bound it, read the bytes, then
        // verify the terminator and cstrlen.
        iRet = srcBuf.readUInt32(ref iRefSize_szWhiteName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szWhiteName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The bound is szWhiteName.GetLength(0), which is 32 with the constructor's allocation.
        if (iRefSize_szWhiteName > szWhiteName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szWhiteName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szWhiteName, (Int32)iRefSize_szWhiteName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szWhiteName[iRefSize_szWhiteName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // The cstrlen result plus 1 must equal the stored length, the same rule applied to szName.
        Int32 iActual_szWhiteName = TdrTypeUtil.cstrlen(szWhiteName) + 1;
        if (iRefSize_szWhiteName != iActual_szWhiteName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szWhiteDesc
        UInt32 iRefSize_szWhiteDesc = 0;
        // This reads the length prefix for szWhiteDesc, the first 128-byte string.
        iRet = srcBuf.readUInt32(ref iRefSize_szWhiteDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szWhiteDesc > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // For the Desc fields this bound is 128, so a stored length from 1 to 128 is accepted.
        if (iRefSize_szWhiteDesc > szWhiteDesc.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szWhiteDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szWhiteDesc, (Int32)iRefSize_szWhiteDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szWhiteDesc[iRefSize_szWhiteDesc - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // A 128-byte length is accepted only if byte 127 is the first zero, meaning 127 content
        // bytes.
        Int32 iActual_szWhiteDesc = TdrTypeUtil.cstrlen(szWhiteDesc) + 1;
        if (iRefSize_szWhiteDesc != iActual_szWhiteDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szWhiteIcon
        UInt32 iRefSize_szWhiteIcon = 0;
        // szWhiteIcon uses the 32-byte bound of its array.
        iRet = srcBuf.readUInt32(ref iRefSize_szWhiteIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szWhiteIcon > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // This is the same array-length bound as for the other 32-byte strings.
        if (iRefSize_szWhiteIcon > szWhiteIcon.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szWhiteIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szWhiteIcon, (Int32)iRefSize_szWhiteIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szWhiteIcon[iRefSize_szWhiteIcon - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szWhiteIcon = TdrTypeUtil.cstrlen(szWhiteIcon) + 1;
        if (iRefSize_szWhiteIcon != iActual_szWhiteIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szDesc
        UInt32 iRefSize_szDesc = 0;
        // szDesc is the last string before the scalar run, and its prefix is read here.
        iRet = srcBuf.readUInt32(ref iRefSize_szDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szDesc > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The 128-byte array bound applies here.
        if (iRefSize_szDesc > szDesc.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szDesc, (Int32)iRefSize_szDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szDesc[iRefSize_szDesc - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szDesc = TdrTypeUtil.cstrlen(szDesc) + 1;
        if (iRefSize_szDesc != iActual_szDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }
        // From here to iSkillNum, the values are read directly into the fields with no checks of
        // their own.
        iRet = srcBuf.readInt32(ref iQuality);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iSuitSkillID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iStartID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iMaxLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iCompositeFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iCompositeFraItemId);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The count is read into iSkillNum before it is validated. A rejected value therefore
        // stays in the field after the error return.
        iRet = srcBuf.readInt32(ref iSkillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //check refer low bound
        if (0 > iSkillNum)
        {
            // A negative count fails with TDR_ERR_MINUS_REFER_VALUE and no SkillIDs element is
            // read.
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        //check refer up bound
        if (3 < iSkillNum)
        {
            // A count above 3 is refused because only three slots exist to read into.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Reads only the counted slots. With iSkillNum 1, SkillIDs[1] and SkillIDs[2] keep their
        // previous values.
        for (int i0 = 0; i0 < iSkillNum; ++i0)
        {
        iRet = srcBuf.readInt32(ref SkillIDs[i0]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        }
        // After the counted array, the fixed scalar layout resumes exactly as pack wrote it.
        iRet = srcBuf.readInt32(ref iFullLevelAward);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIsPruchable);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // dwGoldPrice and dwDiamondPrice use readUInt32 to match pack's writeUInt32.
        iRet = srcBuf.readUInt32(ref dwGoldPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwDiamondPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Start of the green block on the read side.
        iRet = srcBuf.readInt32(ref iGreenGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Each lettered UInt16 is read with readUInt16 between its two Int32 neighbours, mirroring
        // pack.
        iRet = srcBuf.readUInt16(ref wGreenAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGreenBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGreenCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGreenDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreen1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreen1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //refer size of szGreenName
        UInt32 iRefSize_szGreenName = 0;
        // The green strings pass the same five checks as the first group: remaining bytes, array
        // length, minimum of 1, final zero and cstrlen match.
        iRet = srcBuf.readUInt32(ref iRefSize_szGreenName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szGreenName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The green name's bound is 32.
        if (iRefSize_szGreenName > szGreenName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szGreenName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szGreenName, (Int32)iRefSize_szGreenName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szGreenName[iRefSize_szGreenName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szGreenName = TdrTypeUtil.cstrlen(szGreenName) + 1;
        if (iRefSize_szGreenName != iActual_szGreenName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szGreenDesc
        UInt32 iRefSize_szGreenDesc = 0;
        iRet = srcBuf.readUInt32(ref iRefSize_szGreenDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szGreenDesc > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The green description's bound is 128.
        if (iRefSize_szGreenDesc > szGreenDesc.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szGreenDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szGreenDesc, (Int32)iRefSize_szGreenDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szGreenDesc[iRefSize_szGreenDesc - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szGreenDesc = TdrTypeUtil.cstrlen(szGreenDesc) + 1;
        if (iRefSize_szGreenDesc != iActual_szGreenDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szGreenIcon
        UInt32 iRefSize_szGreenIcon = 0;
        iRet = srcBuf.readUInt32(ref iRefSize_szGreenIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szGreenIcon > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The green icon's bound is 32, and this string ends the green block.
        if (iRefSize_szGreenIcon > szGreenIcon.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szGreenIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szGreenIcon, (Int32)iRefSize_szGreenIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szGreenIcon[iRefSize_szGreenIcon - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szGreenIcon = TdrTypeUtil.cstrlen(szGreenIcon) + 1;
        if (iRefSize_szGreenIcon != iActual_szGreenIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }
        // Start of the blue block. It has the same lettered pairs as green, then three grade and
        // number pairs.
        iRet = srcBuf.readInt32(ref iBlueGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Pairs 2 and 3 exist only in the blue and purple blocks. The read order must stay 1, 2,
        // 3, as written.
        iRet = srcBuf.readInt32(ref iBlue2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //refer size of szBlueName
        UInt32 iRefSize_szBlueName = 0;
        // The blue strings use the same checks as every other string.
        iRet = srcBuf.readUInt32(ref iRefSize_szBlueName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szBlueName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        if (iRefSize_szBlueName > szBlueName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szBlueName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szBlueName, (Int32)iRefSize_szBlueName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szBlueName[iRefSize_szBlueName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szBlueName = TdrTypeUtil.cstrlen(szBlueName) + 1;
        if (iRefSize_szBlueName != iActual_szBlueName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szBlueDesc
        UInt32 iRefSize_szBlueDesc = 0;
        iRet = srcBuf.readUInt32(ref iRefSize_szBlueDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szBlueDesc > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The blue description's bound is 128.
        if (iRefSize_szBlueDesc > szBlueDesc.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szBlueDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szBlueDesc, (Int32)iRefSize_szBlueDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szBlueDesc[iRefSize_szBlueDesc - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szBlueDesc = TdrTypeUtil.cstrlen(szBlueDesc) + 1;
        if (iRefSize_szBlueDesc != iActual_szBlueDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szBlueIcon
        UInt32 iRefSize_szBlueIcon = 0;
        iRet = srcBuf.readUInt32(ref iRefSize_szBlueIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szBlueIcon > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The blue icon's bound is 32. The purple block follows.
        if (iRefSize_szBlueIcon > szBlueIcon.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szBlueIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szBlueIcon, (Int32)iRefSize_szBlueIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szBlueIcon[iRefSize_szBlueIcon - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szBlueIcon = TdrTypeUtil.cstrlen(szBlueIcon) + 1;
        if (iRefSize_szBlueIcon != iActual_szBlueIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }
        // Start of the purple block, read field for field like the blue one.
        iRet = srcBuf.readInt32(ref iPurpleGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //refer size of szPurpleName
        UInt32 iRefSize_szPurpleName = 0;
        // The purple name is read with the same length and terminator checks.
        iRet = srcBuf.readUInt32(ref iRefSize_szPurpleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szPurpleName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        if (iRefSize_szPurpleName > szPurpleName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szPurpleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szPurpleName, (Int32)iRefSize_szPurpleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szPurpleName[iRefSize_szPurpleName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szPurpleName = TdrTypeUtil.cstrlen(szPurpleName) + 1;
        if (iRefSize_szPurpleName != iActual_szPurpleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szPurpleDesc
        UInt32 iRefSize_szPurpleDesc = 0;
        iRet = srcBuf.readUInt32(ref iRefSize_szPurpleDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szPurpleDesc > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The purple description's bound is 128.
        if (iRefSize_szPurpleDesc > szPurpleDesc.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szPurpleDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szPurpleDesc, (Int32)iRefSize_szPurpleDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szPurpleDesc[iRefSize_szPurpleDesc - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szPurpleDesc = TdrTypeUtil.cstrlen(szPurpleDesc) + 1;
        if (iRefSize_szPurpleDesc != iActual_szPurpleDesc)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }

        //refer size of szPurpleIcon
        UInt32 iRefSize_szPurpleIcon = 0;
        iRet = srcBuf.readUInt32(ref iRefSize_szPurpleIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (iRefSize_szPurpleIcon > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The purple icon's bound is 32. This is the last string read.
        if (iRefSize_szPurpleIcon > szPurpleIcon.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iRefSize_szPurpleIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szPurpleIcon, (Int32)iRefSize_szPurpleIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (0 != szPurpleIcon[iRefSize_szPurpleIcon - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        Int32 iActual_szPurpleIcon = TdrTypeUtil.cstrlen(szPurpleIcon) + 1;
        if (iRefSize_szPurpleIcon != iActual_szPurpleIcon)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;            
        }
        // As with iSkillNum, the count is stored in the field before its bound is checked.
        iRet = srcBuf.readUInt32(ref dwSkillGroupNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //check refer up bound
        if (2 < dwSkillGroupNum)
        {
            // A count above 2 is refused because SkillGroup has two slots. No lower bound is
            // needed for an unsigned value.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Reads only the counted slots. With a count of 0, SkillGroup keeps both previous values.
        for (int i0 = 0; i0 < dwSkillGroupNum; ++i0)
        {
        iRet = srcBuf.readUInt32(ref SkillGroup[i0]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        }
        // When the last read succeeds, this returns success; bytes left in the buffer after the
        // record are not examined.
        return iRet;
    }

    /// <summary>
    /// Byte-array entry point for load, with the same argument check as unpack. usedSize is set
    /// even when load fails.
    /// </summary>
    public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        // usedSize reflects the fixed-width reads done so far, not a length taken from the data.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    
    /// <summary>
    /// Reads a fixed-width layout instead of pack's length-prefixed one. Every string occupies its
    /// full capacity of 32 or 128 bytes, every SkillIDs and SkillGroup slot is read regardless of
    /// the counts, and no length, terminator or count is validated. Data from pack does not line up
    /// with this layout, because string regions and array element counts differ between the two.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // disableEndian is called on the caller's read buffer before any field is read, so it
        // governs every read below.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // The same cutVer normalization as pack and unpack.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // With 4-byte Int32 reads, iID takes offsets 0 to 3, and szName's 32 bytes follow at
        // offsets 4 to 35.
        iRet = srcBuf.readInt32(ref iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Reads the full 32 bytes into szName whether or not a zero byte appears earlier. Nothing
        // here checks that szName ends up terminated.
        int int_n_szName = 32;
        iRet = srcBuf.readCString(ref szName,int_n_szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // szWhiteName takes the next 32 bytes. With the layout above, that is offsets 36 to 67.
        int int_n_szWhiteName = 32;
        iRet = srcBuf.readCString(ref szWhiteName,int_n_szWhiteName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Desc fields take 128 bytes each here, matching their arrays, so szWhiteDesc follows at
        // offsets 68 to 195.
        int int_n_szWhiteDesc = 128;
        iRet = srcBuf.readCString(ref szWhiteDesc,int_n_szWhiteDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        int int_n_szWhiteIcon = 32;
        iRet = srcBuf.readCString(ref szWhiteIcon,int_n_szWhiteIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // szDesc takes 128 bytes and is the last string before the scalar run.
        int int_n_szDesc = 128;
        iRet = srcBuf.readCString(ref szDesc,int_n_szDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iQuality);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iSuitSkillID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iStartID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iMaxLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iCompositeFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iCompositeFraItemId);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // iSkillNum is read but not checked or used here. A value above 3 or below 0 is stored as
        // it stands.
        iRet = srcBuf.readInt32(ref iSkillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Always reads three Int32 values into SkillIDs, whatever iSkillNum says. The layout
        // therefore has a fixed size regardless of the count.
        for (int i0 = 0; i0 < 3; ++i0)
        {
        iRet = srcBuf.readInt32(ref SkillIDs[i0]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        }
        // After the fixed three-slot array, the scalar order matches pack and unpack.
        iRet = srcBuf.readInt32(ref iFullLevelAward);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIsPruchable);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwGoldPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwDiamondPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The lettered UInt16 fields use readUInt16 here too, so these pairs are laid out the same
        // way as in unpack.
        iRet = srcBuf.readUInt16(ref wGreenAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGreenBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGreenCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreenDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGreenDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreen1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGreen1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The green strings are read at full width, 32, 128 and 32 bytes, with no terminator
        // checks.
        int int_n_szGreenName = 32;
        iRet = srcBuf.readCString(ref szGreenName,int_n_szGreenName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // This 128-byte read consumes the whole region whatever its content.
        int int_n_szGreenDesc = 128;
        iRet = srcBuf.readCString(ref szGreenDesc,int_n_szGreenDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        int int_n_szGreenIcon = 32;
        iRet = srcBuf.readCString(ref szGreenIcon,int_n_szGreenIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The blue block's scalars are read in the same order as unpack.
        iRet = srcBuf.readInt32(ref iBlueGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlueDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wBlueDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBlue3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The blue strings are read at the same full widths as the green ones.
        int int_n_szBlueName = 32;
        iRet = srcBuf.readCString(ref szBlueName,int_n_szBlueName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        int int_n_szBlueDesc = 128;
        iRet = srcBuf.readCString(ref szBlueDesc,int_n_szBlueDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        int int_n_szBlueIcon = 32;
        iRet = srcBuf.readCString(ref szBlueIcon,int_n_szBlueIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The purple block's scalars mirror the blue block's.
        iRet = srcBuf.readInt32(ref iPurpleGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurpleDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wPurpleDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPurple3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The purple strings are the last full-width regions.
        int int_n_szPurpleName = 32;
        iRet = srcBuf.readCString(ref szPurpleName,int_n_szPurpleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        int int_n_szPurpleDesc = 128;
        iRet = srcBuf.readCString(ref szPurpleDesc,int_n_szPurpleDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        int int_n_szPurpleIcon = 32;
        iRet = srcBuf.readCString(ref szPurpleIcon,int_n_szPurpleIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // dwSkillGroupNum is read but not checked here, and the loop below does not use it.
        iRet = srcBuf.readUInt32(ref dwSkillGroupNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Always reads two UInt32 values, filling both SkillGroup slots.
        for (int i0 = 0; i0 < 2; ++i0)
        {
        iRet = srcBuf.readUInt32(ref SkillGroup[i0]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        }
        // The final read's result; success means the whole fixed-width record was consumed.
        return iRet;
    }
    
    /** 
     * @brief visualize the fields to a string given the indent chars and separator char.
     *
     * @param buffer
     * @param indent
     * @param separator
     *
     * @return  
     */
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // A fresh visual buffer is used for each call, so text from earlier calls is never
        // included.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        // buffer is assigned from the visual buffer even when the inner call returned an error.
        buffer = destBuf.getVisualBuf();

        // The returned code is the inner call's result, not the state of buffer.
        return iRet;
    }

    /** 
     * @brief visualize the fields to a visual buffer given the indent chars and separator char.
     *
     * @param destBuf
     * @param indent
     * @param separator
     *
     * @return  
     */
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Prints each field with its bracketed label in the shared order, passing indent and
        // separator for every entry. Counted arrays print a header with the count, then each
        // element after a space, then the separator. An invalid count stops output with the same
        // error pack uses, after the count itself has been printed.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        // Int32 fields are printed through printVariable with the format "{0:d}".
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // printString receives the whole szName array, so what is shown depends on how printString
        // treats bytes after the first zero.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteName]", szWhiteName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteDesc]", szWhiteDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWhiteIcon]", szWhiteIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuality]", "{0:d}", iQuality);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuitSkillID]", "{0:d}", iSuitSkillID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartID]", "{0:d}", iStartID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxLevel]", "{0:d}", iMaxLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraNum]", "{0:d}", iCompositeFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraItemId]", "{0:d}", iCompositeFraItemId);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The count is printed before it is validated. An out-of-range value therefore shows up in
        // the output just before the error return.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillNum]", "{0:d}", iSkillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //check refer low bound
        if (0 > iSkillNum)
        {
            // This is the same lower-bound check as pack. A negative count ends output before the
            // SkillIDs header.
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        //check refer up bound
        if (3 < iSkillNum)
        {
            // A count above 3 ends output, because the loop below would index past the array.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // printArray receives iSkillNum rather than the array length, so the header reports how
        // many values follow, not the capacity.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillIDs]", iSkillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // For example, iSkillNum 2 with SkillIDs {7, 9} appends " 7 9" after the header. With 0,
        // nothing is appended.
        for (int i0 = 0; i0 < iSkillNum; ++i0)
        {
            iRet = destBuf.sprintf(" {0:d}", SkillIDs[i0]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

        }

        // The separator closes the array entry. For a count of 0 it follows the header directly.
        iRet = destBuf.sprintf("{0}", separator);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFullLevelAward]", "{0:d}", iFullLevelAward);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsPruchable]", "{0:d}", iIsPruchable);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The unsigned prices use the same "{0:d}" format string as the signed fields.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGoldPrice]", "{0:d}", dwGoldPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondPrice]", "{0:d}", dwDiamondPrice);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The green block is printed in the same order it is packed.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenGrade]", "{0:d}", iGreenGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenAFraID]", "{0:d}", iGreenAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Each lettered UInt16 uses the same printVariable call and format as the Int32 fields.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenAFraNum]", "{0:d}", wGreenAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenBFraID]", "{0:d}", iGreenBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenBFraNum]", "{0:d}", wGreenBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenCFraID]", "{0:d}", iGreenCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenCFraNum]", "{0:d}", wGreenCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreenDFraID]", "{0:d}", iGreenDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenDFraNum]", "{0:d}", wGreenDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen1Grade]", "{0:d}", iGreen1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen1Num]", "{0:d}", iGreen1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The green strings are printed whole, just as szName is.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenName]", szGreenName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenDesc]", szGreenDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGreenIcon]", szGreenIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The blue block starts here, after the green icon.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueGrade]", "{0:d}", iBlueGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueAFraID]", "{0:d}", iBlueAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueAFraNum]", "{0:d}", wBlueAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueBFraID]", "{0:d}", iBlueBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueBFraNum]", "{0:d}", wBlueBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueCFraID]", "{0:d}", iBlueCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueCFraNum]", "{0:d}", wBlueCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlueDFraID]", "{0:d}", iBlueDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueDFraNum]", "{0:d}", wBlueDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue1Grade]", "{0:d}", iBlue1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue1Num]", "{0:d}", iBlue1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue2Grade]", "{0:d}", iBlue2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue2Num]", "{0:d}", iBlue2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue3Grade]", "{0:d}", iBlue3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue3Num]", "{0:d}", iBlue3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The blue strings follow iBlue3Num, matching their position in the byte layout.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueName]", szBlueName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueDesc]", szBlueDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBlueIcon]", szBlueIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The purple block starts here, after the blue icon.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleGrade]", "{0:d}", iPurpleGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleAFraID]", "{0:d}", iPurpleAFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleAFraNum]", "{0:d}", wPurpleAFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleBFraID]", "{0:d}", iPurpleBFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleBFraNum]", "{0:d}", wPurpleBFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleCFraID]", "{0:d}", iPurpleCFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleCFraNum]", "{0:d}", wPurpleCFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurpleDFraID]", "{0:d}", iPurpleDFraID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleDFraNum]", "{0:d}", wPurpleDFraNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple1Grade]", "{0:d}", iPurple1Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple1Num]", "{0:d}", iPurple1Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple2Grade]", "{0:d}", iPurple2Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple2Num]", "{0:d}", iPurple2Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple3Grade]", "{0:d}", iPurple3Grade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple3Num]", "{0:d}", iPurple3Num);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The purple strings are the last strings printed.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleName]", szPurpleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleDesc]", szPurpleDesc);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurpleIcon]", szPurpleIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // As with iSkillNum, the count is printed before its bound is checked.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillGroupNum]", "{0:d}", dwSkillGroupNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //check refer up bound
        if (2 < dwSkillGroupNum)
        {
            // Counts above 2 end output before the SkillGroup header.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // printArray gets dwSkillGroupNum, so the header reports the count of values that follow.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillGroup]", dwSkillGroupNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A count of 1 with SkillGroup {5, 6} appends " 5" only.
        for (int i0 = 0; i0 < dwSkillGroupNum; ++i0)
        {
            iRet = destBuf.sprintf(" {0:d}", SkillGroup[i0]);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

        }

        // The final separator closes the SkillGroup entry, which is the last line of the output.
        iRet = destBuf.sprintf("{0}", separator);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // Success here means every field was printed.
        return iRet;
    }

    /** 
     * @brief get Size Info
     *
     * @param buffer
     * @param size
     * @param sizeInfo	in-out parameter
     *
     * @return  
     */
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
    {
        // Unlike the other byte-array entry points, this check does not test buffer for null
        // before calling GetLength.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The read buffer is built only so it can be passed to the overload below.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        // The result of the overload below is returned unchanged.
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /** 
     * @brief get Size Info
     *
     * @param srcBuf
     * @param sizeInfo	in-out parameter
     *
     * @return  
     */
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        // sizeInfo. Both getSizeInfo overloads therefore fail for any buffer that passes the
        // argument check.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }


};//end of class ResPet
}//end of namespace AldeVex
