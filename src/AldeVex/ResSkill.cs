/*
 * Holds one skill record as public fields and converts it to and from bytes in two layouts, plus a
 * text dump for inspection. pack writes the fields in a fixed order and gives each byte-string
 * field a 4-byte length prefix that counts its terminating zero. unpack reads that same layout
 * back and checks every prefix before it trusts it. load reads another layout in which each string
 * fills its whole buffer capacity and has no prefix. The byte-array overloads of pack, unpack,
 * load, visualize and getSizeInfo wrap their input in a library buffer object and hand off to the
 * overload that takes that object. Every multi-step method returns at the first non-success code.
 */
using Ss;
using tsf4g_tdr_csharp;

namespace AldeVex
{
    /// <summary>
    /// Decoding writes straight into these public fields as it goes, with no rollback. A decode
    /// that fails partway leaves the instance holding new values up to the failing field and
    /// earlier values after it, so callers must not use the fields after a failed unpack or load.
    /// </summary>
    public class ResSkill : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the eight string buffers: 32 bytes for szName and 128 for each of the others.
        /// unpack compares length prefixes against these array lengths, and load reads exactly
        /// these widths as literal constants. pack uses the same numbers as its length limits. A
        /// capacity change therefore has to be copied into pack and load by hand. The numeric
        /// fields keep their zero defaults until a decode fills them.
        /// </summary>
        public ResSkill()
        {
            szName = new byte[32];
            szIconID = new byte[128];
            szDesc = new byte[128];
            szDesc1 = new byte[128];
            szDesc2 = new byte[128];
            szDesc3 = new byte[128];
            szDesc4 = new byte[128];
            szDesc5 = new byte[128];
        }


        /// <summary>
        /// Comes first in all three layouts and in the text dump, and is written and read as a
        /// signed 32-bit integer.
        /// </summary>
        public int iSkillID;

        /// <summary>
        /// Holds zero-terminated bytes in a 32-byte array. pack rejects a string whose first zero
        /// comes at index 32 or later, so at most 31 characters fit before the terminator. On the
        /// prefixed layout, "abc" travels as the length 4 followed by the bytes a, b, c and 0.
        /// </summary>
        public byte[] szName;

        /// <summary>
        /// Follows the same rules as szName with a 128-byte array, so pack accepts up to 127
        /// characters before the terminator.
        /// </summary>
        public byte[] szIconID;

        /// <summary>
        /// The third prefixed string on the wire, read and written with the same 128-byte limit as
        /// szIconID.
        /// </summary>
        public byte[] szDesc;

        /// <summary>
        /// These five doubles go out back to back with no prefixes, right after szDesc. The order
        /// on the wire comes only from the call order in pack, unpack and load, so those three
        /// methods must be reordered together.
        /// </summary>
        public double dWhiteVal;

        public double dGreenVal;

        public double dBlueVal;

        public double dPurpleVal;

        public double dMaxVal;

        /// <summary>
        /// A single unsigned byte that sits between the five value doubles and szDesc1 in every
        /// layout. visualize prints it as two-digit hex.
        /// </summary>
        public byte bUnit;

        /// <summary>
        /// szDesc1 through szDesc5 are five 128-byte strings that are serialized one after another
        /// right after bUnit, each with the same prefix and checks as szDesc.
        /// </summary>
        public byte[] szDesc1;

        public byte[] szDesc2;

        public byte[] szDesc3;

        public byte[] szDesc4;

        public byte[] szDesc5;

        /// <summary>
        /// From here down to dMAXDuration there are twenty doubles in four groups of five: trigger
        /// rates, intervals, recovery rates and durations. All three layouts carry them in this
        /// declaration order with no separators.
        /// </summary>
        public double dWhiteTriggerRate;

        public double dGreenTriggerRate;

        public double dBlueTriggerRate;

        public double dPurpTriggerRate;

        public double dMAXTriggerRate;

        /// <summary>
        /// The interval group follows the five trigger rates directly on the wire.
        /// </summary>
        public double dWhiteInterval;

        public double dGreenInterval;

        public double dBlueInterval;

        public double dPurpInterval;

        public double dMAXInterval;

        /// <summary>
        /// The recovery-rate group follows the five intervals directly on the wire.
        /// </summary>
        public double dWhiteRecoveryRate;

        public double dGreenRecoveryRate;

        public double dBlueRecoveryRate;

        public double dPurpRecoveryRate;

        public double dMAXRecoveryRate;

        /// <summary>
        /// The duration group ends every layout, and dMAXDuration is the last value read or
        /// written.
        /// </summary>
        public double dWhiteDuration;

        public double dGreenDuration;

        public double dBlueDuration;

        public double dPurpDuration;

        public double dMAXDuration;

        /// <summary>
        /// This is the smallest cut version the codecs accept. A cutVer below it, after clamping,
        /// makes pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL before they touch any field.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;

        /// <summary>
        /// A cutVer of 0, or any value above this, is clamped down to it. With both constants at 1,
        /// a request of 0, 1 or 5 all end up as 1, so the too-small branch is not reached. No field
        /// in this record depends on the version, so cutVer only matters for that up-front check.
        /// </summary>
        public static readonly uint CURRVERSION = 1U;

        /// <summary>
        /// Returns success without resetting or touching any field, so it does not bring an
        /// instance back to its constructor state.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            return result;
        }

        /// <summary>
        /// Rejects a null array, an empty array, or a size larger than the array before any writing
        /// starts. On success it sets buffer to whatever the write buffer reports as its start and
        /// sets usedSize to the byte count written. On any failure both ref arguments keep the
        /// values the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is limited to size bytes, so a record that needs more than that
            // fails inside one of the write calls.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType result = pack(ref destBuf, cutVer);
            // The results are copied back only on success, so a failed pack never reports a
            // partial used size.
            if (TdrError.ErrorType.TDR_NO_ERROR == result)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return result;
        }

        /// <summary>
        /// Writes the record into destBuf at its current position in a fixed order: the ID, three
        /// prefixed strings, five doubles, bUnit, five prefixed strings, then twenty doubles. With
        /// 4-byte ints and prefixes and 8-byte doubles, a record with all eight strings empty takes
        /// 4 + 3×5 + 40 + 1 + 5×5 + 160 = 245 bytes. Each non-empty string adds its character
        /// count. If a write fails, the bytes already written stay in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer: 0 or anything above CURRVERSION becomes CURRVERSION, so callers can
            // pass 0 to mean the current version.
            if (cutVer == 0U || ResSkill.CURRVERSION < cutVer)
            {
                cutVer = ResSkill.CURRVERSION;
            }
            if (ResSkill.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The ID carries no prefix because its width is fixed.
            errCode = destBuf.writeInt32(this.iSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // This is the length-prefix pattern that every string repeats. It records where the
            // prefix goes, reserves 4 bytes for it, and notes where the payload starts. It then
            // writes the characters and the zero byte, and finally writes the payload length back
            // into the reserved slot. The length cannot be written up front because it is only
            // known once the payload is in the buffer.
            int iTag_iPos = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // Any gap between the reserved slot and the payload start would be left out of the
            // length, because the length is measured from this point.
            int iTag_iCurPos = destBuf.getUsedSize();
            // The limit is 32 rather than 33 because the terminator needs one byte of the 32-byte
            // field. A 31-character name passes and a 32-character one fails with
            // TDR_ERR_STR_LEN_TOO_BIG before anything is written for it.
            int szNameLen = TdrTypeUtil.cstrlen(this.szName);
            if (szNameLen >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the szNameLen bytes before the first zero are written. Anything stored after
            // that zero in the array is dropped.
            errCode = destBuf.writeCString(this.szName, szNameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The terminator is written as a separate byte. It is counted in the prefix, and
            // unpack checks for it as the last byte of the payload.
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The length is the number of bytes written since the payload start, so it is always
            // the character count plus one. An empty name gives 1 and "abc" gives 4.
            int iTag_iTagLen = destBuf.getUsedSize() - iTag_iCurPos;
            // This overwrites the 4 bytes reserved at iTag_iPos without moving the write position,
            // so the next field follows the terminator directly.
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen, iTag_iPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szIconID uses the same reserve, write and backfill sequence, with a limit of 127
            // characters because its array holds 128 bytes.
            int iTag_iPos_2 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_2 = destBuf.getUsedSize();
            // The length is taken from the icon buffer here, so a 128-byte buffer with no zero
            // before its end fails the check below.
            int szIconIDLen = TdrTypeUtil.cstrlen(this.szIconID);
            if (szIconIDLen >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szIconID, szIconIDLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The icon prefix counts its payload from iTag_iCurPos_2 onward, terminator included.
            int iTag_iTagLen_2 = destBuf.getUsedSize() - iTag_iCurPos_2;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_2, iTag_iPos_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc is the third prefixed string, and it is limited to 127 characters.
            int iTag_iPos_3 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_3 = destBuf.getUsedSize();
            int szDescLen = TdrTypeUtil.cstrlen(this.szDesc);
            if (szDescLen >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szDesc, szDescLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The prefix for szDesc is backfilled the same way before any of the doubles are
            // written.
            int iTag_iTagLen_3 = destBuf.getUsedSize() - iTag_iCurPos_3;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_3, iTag_iPos_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five value doubles follow the three strings directly with no per-field framing,
            // so unpack must read them in exactly this order.
            errCode = destBuf.writeDouble(this.dWhiteVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dGreenVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dBlueVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dPurpleVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dMaxVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // bUnit takes one byte and leaves the stream unaligned. Every later field starts at an
            // odd offset relative to the doubles before it.
            errCode = destBuf.writeUInt8(this.bUnit);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc1 opens the second block of prefixed strings. It uses the same 127-character
            // limit and the same backfilled prefix as szDesc.
            int iTag_iPos_4 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_4 = destBuf.getUsedSize();
            int szDesc1Len = TdrTypeUtil.cstrlen(this.szDesc1);
            if (szDesc1Len >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szDesc1, szDesc1Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iTagLen_4 = destBuf.getUsedSize() - iTag_iCurPos_4;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_4, iTag_iPos_4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc2 uses the same prefix pattern. Its length is measured from iTag_iCurPos_5,
            // and the result is stored in the slot reserved at iTag_iPos_5.
            int iTag_iPos_5 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_5 = destBuf.getUsedSize();
            int szDesc2Len = TdrTypeUtil.cstrlen(this.szDesc2);
            if (szDesc2Len >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szDesc2, szDesc2Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iTagLen_5 = destBuf.getUsedSize() - iTag_iCurPos_5;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_5, iTag_iPos_5);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc3 follows szDesc2 directly, with its own reserved prefix slot.
            int iTag_iPos_6 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_6 = destBuf.getUsedSize();
            int szDesc3Len = TdrTypeUtil.cstrlen(this.szDesc3);
            if (szDesc3Len >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szDesc3, szDesc3Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iTagLen_6 = destBuf.getUsedSize() - iTag_iCurPos_6;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_6, iTag_iPos_6);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc4 follows the same steps. Each string uses its own set of position variables,
            // so moving one block also means moving its variables with it.
            int iTag_iPos_7 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_7 = destBuf.getUsedSize();
            int szDesc4Len = TdrTypeUtil.cstrlen(this.szDesc4);
            if (szDesc4Len >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szDesc4, szDesc4Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iTagLen_7 = destBuf.getUsedSize() - iTag_iCurPos_7;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_7, iTag_iPos_7);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc5 is the last prefixed string, and after it come only fixed-width doubles.
            int iTag_iPos_8 = destBuf.getUsedSize();
            errCode = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iCurPos_8 = destBuf.getUsedSize();
            int szDesc5Len = TdrTypeUtil.cstrlen(this.szDesc5);
            if (szDesc5Len >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errCode = destBuf.writeCString(this.szDesc5, szDesc5Len);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int iTag_iTagLen_8 = destBuf.getUsedSize() - iTag_iCurPos_8;
            errCode = destBuf.writeUInt32((uint)iTag_iTagLen_8, iTag_iPos_8);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five trigger rates come first among the twenty doubles that close the record.
            errCode = destBuf.writeDouble(this.dWhiteTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dGreenTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dBlueTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dPurpTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dMAXTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five intervals follow the trigger rates directly.
            errCode = destBuf.writeDouble(this.dWhiteInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dGreenInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dBlueInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dPurpInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dMAXInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five recovery rates follow the intervals directly.
            errCode = destBuf.writeDouble(this.dWhiteRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dGreenRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dBlueRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dPurpRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dMAXRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five durations end the record, and dMAXDuration is the last value written.
            errCode = destBuf.writeDouble(this.dWhiteDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dGreenDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dBlueDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dPurpDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = destBuf.writeDouble(this.dMAXDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // errCode still holds TDR_NO_ERROR here, because every failing step above has already
            // returned.
            return errCode;
        }

        /// <summary>
        /// Applies the same buffer checks as pack. Unlike pack, it sets usedSize from the read
        /// buffer whether or not decoding succeeded, so after a failure usedSize reflects how far
        /// reading got. It does not change buffer.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The read buffer only sees the first size bytes, so a prefix that points past size
            // fails the remaining-bytes check.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return result;
        }

        /// <summary>
        /// Reads the layout that pack writes and fills the fields in the same order. Each string
        /// must pass five checks. Its prefix must fit in the remaining bytes and in the target
        /// array, and must be at least 1. The last payload byte must be zero, and the first zero
        /// must be that last byte. A failed check returns a specific error code and leaves the
        /// fields read so far already overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer is clamped exactly as in pack, so both sides agree when they are given the
            // same argument.
            if (cutVer == 0U || ResSkill.CURRVERSION < cutVer)
            {
                cutVer = ResSkill.CURRVERSION;
            }
            if (ResSkill.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The ID is read directly into the field, so it changes even if a later check fails.
            errCode = srcBuf.readInt32(ref this.iSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The prefix for szName is read into a local, so no string bytes are consumed until
            // every bound check below has passed.
            uint ui_i_1 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // A prefix larger than what is left in the buffer is rejected here, before any attempt
            // to read the payload.
            if (ui_i_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The limit is the array length, 32 for szName. A prefix of 32 is allowed because it
            // already includes the terminator, and 33 fails.
            if ((int)ui_i_1 > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A prefix of 0 is rejected because even an empty string carries its terminator, so
            // the smallest valid prefix is 1.
            if (1U > ui_i_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // This reads exactly the prefix's number of bytes into the start of the name array.
            errCode = srcBuf.readCString(ref this.szName, (int)ui_i_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The final payload byte must be the terminator that pack appended. A payload of a, b,
            // c, d with prefix 4 fails here.
            if (0 != this.szName[(int)ui_i_1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // This rejects a zero that appears earlier in the payload. The bytes a, 0, c, 0 with
            // prefix 4 give cstrlen 1, and 1 + 1 = 2 does not equal 4, so it returns
            // TDR_ERR_STR_LEN_CONFLICT. The bytes a, b, c, 0 give 3 + 1 = 4 and pass.
            int len_1 = TdrTypeUtil.cstrlen(this.szName) + 1;
            if ((long)((ulong)ui_i_1) != (long)len_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szIconID repeats the five checks, with the bound set by its 128-byte array.
            uint ui_i_4 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_4 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_4 > this.szIconID.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szIconID, (int)ui_i_4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szIconID[(int)ui_i_4 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // A prefix of 5 with the payload x, 0, y, z, 0 fails here, because cstrlen stops at
            // index 1.
            int len_2 = TdrTypeUtil.cstrlen(this.szIconID) + 1;
            if ((long)((ulong)ui_i_4) != (long)len_2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szDesc goes through the same checks against its 128-byte array.
            uint ui_i_5 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_5);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_5 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_5 > this.szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_5)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szDesc, (int)ui_i_5);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szDesc[(int)ui_i_5 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int len_3 = TdrTypeUtil.cstrlen(this.szDesc) + 1;
            if ((long)((ulong)ui_i_5) != (long)len_3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The five value doubles are read straight into the fields with no framing, and their
            // order must match pack.
            errCode = srcBuf.readDouble(ref this.dWhiteVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpleVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMaxVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // bUnit is read as one byte. Reading a different width here would shift every later
            // field.
            errCode = srcBuf.readUInt8(ref this.bUnit);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // szDesc1 repeats the prefix checks against its 128-byte array.
            uint ui_i_6 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_6);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_6 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_6 > this.szDesc1.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szDesc1, (int)ui_i_6);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szDesc1[(int)ui_i_6 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int len_4 = TdrTypeUtil.cstrlen(this.szDesc1) + 1;
            if ((long)((ulong)ui_i_6) != (long)len_4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szDesc2 repeats the same sequence. Its prefix is held in ui_i_7.
            uint ui_i_7 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_7);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_7 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_7 > this.szDesc2.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_7)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szDesc2, (int)ui_i_7);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szDesc2[(int)ui_i_7 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int len_5 = TdrTypeUtil.cstrlen(this.szDesc2) + 1;
            if ((long)((ulong)ui_i_7) != (long)len_5)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szDesc3 repeats the sequence with ui_i_8 as its prefix.
            uint ui_i_8 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_8);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_8 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_8 > this.szDesc3.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szDesc3, (int)ui_i_8);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szDesc3[(int)ui_i_8 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int len_6 = TdrTypeUtil.cstrlen(this.szDesc3) + 1;
            if ((long)((ulong)ui_i_8) != (long)len_6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szDesc4 repeats the sequence with ui_i_9 as its prefix.
            uint ui_i_9 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_9);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_9 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_9 > this.szDesc4.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_9)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szDesc4, (int)ui_i_9);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szDesc4[(int)ui_i_9 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int len_7 = TdrTypeUtil.cstrlen(this.szDesc4) + 1;
            if ((long)((ulong)ui_i_9) != (long)len_7)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // szDesc5 is the last prefixed string. After it, only the fixed-width doubles remain.
            uint ui_i_10 = 0U;
            errCode = srcBuf.readUInt32(ref ui_i_10);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (ui_i_10 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)ui_i_10 > this.szDesc5.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1U > ui_i_10)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errCode = srcBuf.readCString(ref this.szDesc5, (int)ui_i_10);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            if (0 != this.szDesc5[(int)ui_i_10 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int len_8 = TdrTypeUtil.cstrlen(this.szDesc5) + 1;
            if ((long)((ulong)ui_i_10) != (long)len_8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The twenty doubles follow, in the order trigger rates, intervals, recovery rates,
            // durations.
            errCode = srcBuf.readDouble(ref this.dWhiteTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five intervals are read next.
            errCode = srcBuf.readDouble(ref this.dWhiteInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five recovery rates are read next.
            errCode = srcBuf.readDouble(ref this.dWhiteRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five durations are read last. Once dMAXDuration is read, every field has been
            // replaced.
            errCode = srcBuf.readDouble(ref this.dWhiteDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // Success is returned here only after all fields have been read. Any bytes left in
            // srcBuf after the record stay unread.
            return errCode;
        }

        /// <summary>
        /// Applies the same buffer checks as unpack and reports the used size even after a failure,
        /// but decodes with load's fixed-width layout instead of the prefixed one.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return result;
        }

        /// <summary>
        /// Reads a layout with no length prefixes. Each string takes its full capacity: 32 bytes
        /// for szName and 128 for the others. The numeric fields sit in the same order as in pack.
        /// Data written by pack does not match this layout, so each byte source must be paired with
        /// the right decoder.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called before the version check, so the read buffer's endian setting is
            // turned off even when the method then returns an error. unpack makes no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || ResSkill.CURRVERSION < cutVer)
            {
                cutVer = ResSkill.CURRVERSION;
            }
            if (ResSkill.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errCode = srcBuf.readInt32(ref this.iSkillID);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The whole 32-byte width is read. No length, terminator or embedded-zero check
            // follows, unlike unpack.
            int len_i_1 = 32;
            errCode = srcBuf.readCString(ref this.szName, len_i_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The icon string takes a full 128 bytes in this layout.
            int len_i_2 = 128;
            errCode = srcBuf.readCString(ref this.szIconID, len_i_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The first description takes a full 128 bytes.
            int len_i_3 = 128;
            errCode = srcBuf.readCString(ref this.szDesc, len_i_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five value doubles follow the strings in the same order as in the prefixed
            // layout.
            errCode = srcBuf.readDouble(ref this.dWhiteVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpleVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMaxVal);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // bUnit takes one byte here too, between the value doubles and szDesc1.
            errCode = srcBuf.readUInt8(ref this.bUnit);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // Each of the five following descriptions takes a fixed 128 bytes, 640 bytes in all.
            int len_i_4 = 128;
            errCode = srcBuf.readCString(ref this.szDesc1, len_i_4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int len_i_5 = 128;
            errCode = srcBuf.readCString(ref this.szDesc2, len_i_5);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int len_i_6 = 128;
            errCode = srcBuf.readCString(ref this.szDesc3, len_i_6);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int len_i_7 = 128;
            errCode = srcBuf.readCString(ref this.szDesc4, len_i_7);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            int len_i_8 = 128;
            errCode = srcBuf.readCString(ref this.szDesc5, len_i_8);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The twenty doubles close the record in the same group order as in pack and unpack.
            errCode = srcBuf.readDouble(ref this.dWhiteTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXTriggerRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The intervals follow the trigger rates.
            errCode = srcBuf.readDouble(ref this.dWhiteInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The recovery rates follow the intervals.
            errCode = srcBuf.readDouble(ref this.dWhiteRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXRecoveryRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The durations are read last.
            errCode = srcBuf.readDouble(ref this.dWhiteDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dGreenDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dBlueDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dPurpDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = srcBuf.readDouble(ref this.dMAXDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // Only a record that was read completely reaches this return.
            return errCode;
        }

        /// <summary>
        /// Builds a fresh text buffer and fills it. The caller's string is assigned even when a
        /// print step fails, so on error it holds the entries printed up to that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType result = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return result;
        }

        /// <summary>
        /// Appends one labelled entry per field, in the same order as the binary layouts, passing
        /// indent and separator unchanged to each TdrBufUtil call. It stops at the first failed
        /// print, so the output is cut off after the last field that succeeded.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
            // The ID is formatted as a plain decimal integer with "{0:d}".
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillID]", "{0:d}", new object[]
            {
                this.iSkillID
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The byte strings go through printString rather than a format string, so the
            // byte-to-text conversion is left to that helper.
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconID]", this.szIconID);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The doubles use the general format "{0:g}", so 0.5 prints as 0.5 and 2.0 prints as
            // 2.
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dWhiteVal]", "{0:g}", new object[]
            {
                this.dWhiteVal
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dGreenVal]", "{0:g}", new object[]
            {
                this.dGreenVal
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dBlueVal]", "{0:g}", new object[]
            {
                this.dBlueVal
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dPurpleVal]", "{0:g}", new object[]
            {
                this.dPurpleVal
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dMaxVal]", "{0:g}", new object[]
            {
                this.dMaxVal
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // bUnit prints as 0x followed by two lowercase hex digits, so 10 becomes 0x0a and 255
            // becomes 0xff.
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUnit]", "0x{0:x2}", new object[]
            {
                this.bUnit
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The five descriptions are printed one after another, matching their position on the
            // wire after bUnit.
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc1]", this.szDesc1);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc2]", this.szDesc2);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc3]", this.szDesc3);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc4]", this.szDesc4);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc5]", this.szDesc5);
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The twenty doubles follow with the same general format, starting with the trigger
            // rates.
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dWhiteTriggerRate]", "{0:g}", new object[]
            {
                this.dWhiteTriggerRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dGreenTriggerRate]", "{0:g}", new object[]
            {
                this.dGreenTriggerRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dBlueTriggerRate]", "{0:g}", new object[]
            {
                this.dBlueTriggerRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dPurpTriggerRate]", "{0:g}", new object[]
            {
                this.dPurpTriggerRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dMAXTriggerRate]", "{0:g}", new object[]
            {
                this.dMAXTriggerRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The intervals are printed next.
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dWhiteInterval]", "{0:g}", new object[]
            {
                this.dWhiteInterval
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dGreenInterval]", "{0:g}", new object[]
            {
                this.dGreenInterval
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dBlueInterval]", "{0:g}", new object[]
            {
                this.dBlueInterval
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dPurpInterval]", "{0:g}", new object[]
            {
                this.dPurpInterval
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dMAXInterval]", "{0:g}", new object[]
            {
                this.dMAXInterval
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The recovery rates are printed next.
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dWhiteRecoveryRate]", "{0:g}", new object[]
            {
                this.dWhiteRecoveryRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dGreenRecoveryRate]", "{0:g}", new object[]
            {
                this.dGreenRecoveryRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dBlueRecoveryRate]", "{0:g}", new object[]
            {
                this.dBlueRecoveryRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dPurpRecoveryRate]", "{0:g}", new object[]
            {
                this.dPurpRecoveryRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dMAXRecoveryRate]", "{0:g}", new object[]
            {
                this.dMAXRecoveryRate
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The durations are printed last. dMAXDuration is the final entry.
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dWhiteDuration]", "{0:g}", new object[]
            {
                this.dWhiteDuration
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dGreenDuration]", "{0:g}", new object[]
            {
                this.dGreenDuration
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dBlueDuration]", "{0:g}", new object[]
            {
                this.dBlueDuration
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dPurpDuration]", "{0:g}", new object[]
            {
                this.dPurpDuration
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dMAXDuration]", "{0:g}", new object[]
            {
                this.dMAXDuration
            });
            if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
            {
                return errCode;
            }
            // The text reaches the caller only through destBuf. This return carries just the
            // status code.
            return errCode;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then wraps the array and hands
        /// off. Because the overload below returns a fixed code, every call ends with either the
        /// invalid-buffer code or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType result = getSizeInfo(srcBuf, ref sizeInfo);
            return result;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so
        /// sizeInfo keeps whatever value the caller passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
