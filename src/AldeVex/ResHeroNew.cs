/*
 * Holds one record of numeric fields and five fixed-capacity byte-array strings, and converts it
 * to and from byte buffers in two layouts, plus a text dump. pack writes every field in one fixed
 * order, and each string goes out as a 32-bit length followed by its bytes and a zero terminator;
 * unpack reads the same order back and checks each length against the bytes left, the array's
 * capacity and the string's actual terminator. load reads a second layout: it first disables the
 * read buffer's endian handling, then reads each string as a block of its full array capacity with
 * no length prefix. The byte[] overloads wrap the caller's array in a read or write buffer, call
 * the buffer-based overload and report how many bytes were used, and visualize prints every field
 * by name. All four field walks use the same order, so a field added or moved in one must be added
 * or moved in the others.
 */
#pragma warning disable 1591

namespace AldeVex
{
    using System;
    using tsf4g_tdr_csharp;
    
    /// <summary>
    /// Every public field is one slot of the serialized record, and the byte arrays are sized in
    /// the constructor rather than at their declarations, so the sizes here and the limits in pack,
    /// unpack and load have to agree.
    /// </summary>
    public class ResHeroNew: tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates each string array at the capacity the serializers expect: 32 bytes for
        /// szHeroName and 128 for the other four. pack allows at most capacity minus one text
        /// bytes, unpack rejects a length prefix above the array length, and load reads exactly
        /// these counts, so changing a size here means changing the matching constant in all three.
        /// </summary>
        public ResHeroNew()
        {
            szHeroName = new byte[(32)];
            szDesc = new byte[(128)];
            szIcon = new byte[(128)];
            szModule = new byte[(128)];
            szJump = new byte[(128)];
        }
        /// <summary>
        /// Lowest layout version this type accepts; pack, unpack and load compare the normalized
        /// cutVer against it.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        /// <summary>
        /// Newest layout version; a cutVer of 0 or above this is replaced by it. With both
        /// constants at 1, every cutVer ends up as 1 and the too-small branch is not taken.
        /// </summary>
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Does no work and reports success, because the arrays are already allocated by the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Validates the caller's array before wrapping it: null, zero length or a size larger than
        /// the array gives TDR_ERR_INVALID_BUFFER_PARAMETER. Only on success are buffer and
        /// usedSize written back, so after a failure usedSize keeps whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer is reassigned from the write buffer's begin pointer, so the caller's
                // reference is updated to whatever array the write buffer ended up holding.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        /// <summary>
        /// Writes the record in declaration order and stops at the first failing write, returning
        /// its error with the buffer partly written. With every string empty the record takes 101
        /// bytes: 4 for iHeroID, 5 per string (4-byte prefix plus the zero) for 25 across five
        /// strings, 8 for the four ushorts after szModule, 1 for bInitStarLvl, 8 for wStarLvl2 to
        /// 5, 45 for five byte-and-double pairs and 10 for the last five ushorts, assuming each
        /// value is written at its type's width.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Normalizes the requested version: 0 means current, and anything newer than
            // CURRVERSION is clamped to it, e.g. cutVer 7 becomes 1.
            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iHeroID is the first value on the wire and is written as a signed 32-bit integer,
            // matching readInt32 in unpack and load.
            ret = destBuf.writeInt32(this.iHeroID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            {
                #region szHeroName
                // Remembers where the 4-byte length prefix goes and reserves it, because the
                // prefix can only be filled in once the string has been written and its size is
                // known.
                int placeHolderSzHeroName = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                            // Measuring starts after the reserved prefix, so the stored length
                            // counts only the text and its terminator, not the prefix itself.
                            int iBeginUsedSzHeroName = destBuf.getUsedSize();
                
                    // A length of 32 or more is refused so that the text plus its zero fits in the
                    // 32-byte array that unpack checks against; at most 31 text bytes go out.
                    int strLenSzHeroName = TdrTypeUtil.cstrlen(this.szHeroName);
                    if (strLenSzHeroName >= 32) 
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }            
                    // Writes only the text bytes counted by cstrlen; the terminator is written
                    // separately on the next step.
                    ret = destBuf.writeCString(this.szHeroName, strLenSzHeroName);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    // Writes an explicit zero after the text, which makes the prefix text length
                    // plus one and gives unpack the terminator it requires at the last byte.
                    ret = destBuf.writeUInt8(0);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                // For the text "abc" this is 3 text bytes plus 1 zero, so 4 goes into the prefix.
                int usedSizeSzHeroName = destBuf.getUsedSize() - iBeginUsedSzHeroName;
                System.UInt32 hostUsedSizeSzHeroName = ((System.UInt32)(usedSizeSzHeroName));
                
                // Writes the computed length into the slot reserved earlier, identified by its
                // saved position, instead of at the current end of the buffer.
                ret = destBuf.writeUInt32(hostUsedSizeSzHeroName, placeHolderSzHeroName);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                #endregion

            }

            { 
                #region szDesc
                // szDesc uses the same reserve-then-backfill prefix as szHeroName, but with the
                // 128-byte capacity.
                int placeHolderSzDesc = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                            int iBeginUsedSzDesc = destBuf.getUsedSize();
                
                    int strLenSzDesc = TdrTypeUtil.cstrlen(this.szDesc);
                    // Allows at most 127 text bytes so that the text plus its zero fits the
                    // 128-byte array unpack checks against.
                    if (strLenSzDesc >= 128) 
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }            
                    ret = destBuf.writeCString(this.szDesc, strLenSzDesc);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    // The trailing zero is counted in the prefix, just as for szHeroName.
                    ret = destBuf.writeUInt8(0);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                int usedSizeSzDesc = destBuf.getUsedSize() - iBeginUsedSzDesc;
                System.UInt32 hostUsedSizeSzDesc = ((System.UInt32)(usedSizeSzDesc));
                
                // Fills the reserved prefix for szDesc at its saved position.
                ret = destBuf.writeUInt32(hostUsedSizeSzDesc, placeHolderSzDesc);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                #endregion

            }

            { 
                #region szIcon
                // szIcon follows the same prefix layout with a 128-byte capacity.
                int placeHolderSzIcon = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                            int iBeginUsedSzIcon = destBuf.getUsedSize();
                
                    int strLenSzIcon = TdrTypeUtil.cstrlen(this.szIcon);
                    // 127 text bytes is the longest szIcon that still leaves room for the
                    // terminator.
                    if (strLenSzIcon >= 128) 
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }            
                    ret = destBuf.writeCString(this.szIcon, strLenSzIcon);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    ret = destBuf.writeUInt8(0);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                int usedSizeSzIcon = destBuf.getUsedSize() - iBeginUsedSzIcon;
                System.UInt32 hostUsedSizeSzIcon = ((System.UInt32)(usedSizeSzIcon));
                
                // Backfills the szIcon length, e.g. 11 for a 10-byte text.
                ret = destBuf.writeUInt32(hostUsedSizeSzIcon, placeHolderSzIcon);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                #endregion

            }

            { 
                #region szModule
                // szModule is the last of the four strings written before the numeric block, with
                // the same layout and 128-byte capacity.
                int placeHolderSzModule = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                            int iBeginUsedSzModule = destBuf.getUsedSize();
                
                    int strLenSzModule = TdrTypeUtil.cstrlen(this.szModule);
                    // The same 127-byte text limit applies here as for the other 128-byte strings.
                    if (strLenSzModule >= 128) 
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }            
                    ret = destBuf.writeCString(this.szModule, strLenSzModule);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    ret = destBuf.writeUInt8(0);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                int usedSizeSzModule = destBuf.getUsedSize() - iBeginUsedSzModule;
                System.UInt32 hostUsedSizeSzModule = ((System.UInt32)(usedSizeSzModule));
                
                // Backfills the szModule length at its saved position.
                ret = destBuf.writeUInt32(hostUsedSizeSzModule, placeHolderSzModule);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                #endregion

            }
            // The numeric block begins here; its order and widths (ushort, byte or double) must
            // match unpack and load exactly, since the wire carries no field tags.
            ret = destBuf.writeUInt16(this.wQuality);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wStartID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wMaxLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wSoulstoneID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // bInitStarLvl is a single byte, so it sits between wSoulstoneID and wStarLvl2 with no
            // padding.
            ret = destBuf.writeUInt8(this.bInitStarLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wStarLvl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wStarLvl3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wStarLvl4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wStarLvl5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The five bStarTypeN and dStarRateN values are interleaved on the wire as byte,
            // double, byte, double, not grouped by kind.
            ret = destBuf.writeUInt8(this.bStarType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeDouble(this.dStarRate1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bStarType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeDouble(this.dStarRate2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bStarType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeDouble(this.dStarRate3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bStarType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeDouble(this.dStarRate4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bStarType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeDouble(this.dStarRate5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Five ushorts follow the star pairs, ending with wGrowthConfID just before szJump.
            ret = destBuf.writeUInt16(this.wWhiteSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wGreenSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wBlueSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wPurpleSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wGrowthConfID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            {
                #region szJump
                // szJump is the only string written after the numeric block, using the same
                // reserve-then-backfill prefix as the other strings.
                int placeHolderSzJump = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                            int iBeginUsedSzJump = destBuf.getUsedSize();
                
                    int strLenSzJump = TdrTypeUtil.cstrlen(this.szJump);
                    // 127 text bytes is the longest szJump accepted, matching its 128-byte array.
                    if (strLenSzJump >= 128) 
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }            
                    ret = destBuf.writeCString(this.szJump, strLenSzJump);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    ret = destBuf.writeUInt8(0);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                int usedSizeSzJump = destBuf.getUsedSize() - iBeginUsedSzJump;
                System.UInt32 hostUsedSizeSzJump = ((System.UInt32)(usedSizeSzJump));
                
                // Backfills the szJump length; this is the final write of the record.
                ret = destBuf.writeUInt32(hostUsedSizeSzJump, placeHolderSzJump);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                #endregion

            }
            // Reaching here means every write succeeded, so ret holds TDR_NO_ERROR.
            return ret;
        }
        /// <summary>
        /// Same argument checks as the byte[] pack. Unlike pack, usedSize is set whether or not
        /// unpack succeeds, so after a failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads the pack layout in the same order and returns the first error. Fields read before
        /// a failure keep their new values, and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same version normalization as pack, so a cutVer of 0 reads the current layout.
            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref this.iHeroID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            { 
                #region szHeroName
                // Reads the 4-byte length that pack backfilled; it counts the text bytes plus the
                // terminator.
                uint szHeroName_usedSize = System.UInt32.MinValue;
                ret = srcBuf.readUInt32(ref szHeroName_usedSize);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // Rejects a prefix that claims more bytes than remain, before any string bytes are
                // read.
                if (szHeroName_usedSize > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                                // A prefix above 32 would overflow szHeroName, so it is rejected
                                // before reading into the array.
                                if (szHeroName_usedSize > this.szHeroName.GetLength(0)) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }              
                // Zero is refused because even an empty string carries its terminator. This check
                // must come before the index on usedSize - 1, which would otherwise wrap the
                // unsigned value.
                if (1 > szHeroName_usedSize) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }              	
                // Copies exactly the prefixed number of bytes into the existing array.
                ret = srcBuf.readCString(ref this.szHeroName, ((int)(szHeroName_usedSize)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The last byte read must be the terminator pack wrote; the index is in range
                // because the prefix is between 1 and the array length.
                if (this.szHeroName[szHeroName_usedSize - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Rejects a zero inside the text: for prefix 4 with bytes 'a', 0, 'c', 0, cstrlen
                // is 1, and 1 + 1 is not 4, so it fails; 'a', 'b', 'c', 0 gives 3 + 1 = 4 and
                // passes.
                if (szHeroName_usedSize != TdrTypeUtil.cstrlen(this.szHeroName) + 1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                #endregion

            }

            { 
                #region szDesc
                // szDesc is checked the same way as szHeroName, against its 128-byte array.
                uint szDesc_usedSize = System.UInt32.MinValue;
                ret = srcBuf.readUInt32(ref szDesc_usedSize);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // Rejects a prefix longer than the input that is left.
                if (szDesc_usedSize > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                                // A prefix above 128 would not fit szDesc.
                                if (szDesc_usedSize > this.szDesc.GetLength(0)) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }              
                // Must come before the terminator index so usedSize - 1 cannot wrap.
                if (1 > szDesc_usedSize) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }              	
                ret = srcBuf.readCString(ref this.szDesc, ((int)(szDesc_usedSize)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Requires the terminator at the last byte read.
                if (this.szDesc[szDesc_usedSize - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Requires that the first zero is the last byte, with no earlier zero in the text.
                if (szDesc_usedSize != TdrTypeUtil.cstrlen(this.szDesc) + 1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                #endregion

            }

            { 
                #region szIcon
                // szIcon is checked the same way against its 128-byte array.
                uint szIcon_usedSize = System.UInt32.MinValue;
                ret = srcBuf.readUInt32(ref szIcon_usedSize);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (szIcon_usedSize > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                                if (szIcon_usedSize > this.szIcon.GetLength(0)) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }              
                // Guards the usedSize - 1 index below against a zero prefix.
                if (1 > szIcon_usedSize) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }              	
                ret = srcBuf.readCString(ref this.szIcon, ((int)(szIcon_usedSize)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (this.szIcon[szIcon_usedSize - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Rejects an szIcon whose first zero comes before the end of the prefixed bytes.
                if (szIcon_usedSize != TdrTypeUtil.cstrlen(this.szIcon) + 1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                #endregion

            }

            { 
                #region szModule
                // szModule is the fourth prefixed string and the last before the numeric block.
                uint szModule_usedSize = System.UInt32.MinValue;
                ret = srcBuf.readUInt32(ref szModule_usedSize);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (szModule_usedSize > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                                if (szModule_usedSize > this.szModule.GetLength(0)) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }              
                // A zero prefix is refused before the terminator index is used.
                if (1 > szModule_usedSize) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }              	
                ret = srcBuf.readCString(ref this.szModule, ((int)(szModule_usedSize)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (this.szModule[szModule_usedSize - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Same cstrlen + 1 consistency check as the other strings.
                if (szModule_usedSize != TdrTypeUtil.cstrlen(this.szModule) + 1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                #endregion

            }
            // The numeric block is read in the exact order and widths that pack wrote.
            ret = srcBuf.readUInt16(ref this.wQuality);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStartID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wMaxLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wSoulstoneID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bInitStarLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Star type and rate pairs are read alternately as byte then double, mirroring pack.
            ret = srcBuf.readUInt8(ref this.bStarType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wWhiteSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wGreenSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wBlueSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wPurpleSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wGrowthConfID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            { 
                #region szJump
                // szJump is read after the numeric block with the same prefix checks as the other
                // strings.
                uint szJump_usedSize = System.UInt32.MinValue;
                ret = srcBuf.readUInt32(ref szJump_usedSize);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (szJump_usedSize > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                                // A prefix above 128 would overflow szJump.
                                if (szJump_usedSize > this.szJump.GetLength(0)) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }              
                // Guards the usedSize - 1 index on the terminator check below.
                if (1 > szJump_usedSize) 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }              	
                ret = srcBuf.readCString(ref this.szJump, ((int)(szJump_usedSize)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                if (this.szJump[szJump_usedSize - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Final consistency check; after it the whole record has been read.
                if (szJump_usedSize != TdrTypeUtil.cstrlen(this.szJump) + 1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                #endregion

            }
            return ret;
        }
        /// <summary>
        /// Same argument checks as unpack; usedSize is set even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads the second layout, where each string fills its whole array with no length prefix
        /// and no terminator or length checks. If each read consumes its count, one record takes
        /// 620 bytes: 4 + 32 + 3 × 128 for the leading fields and strings, 72 for the numeric block
        /// and 128 for szJump.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            // Called before any value is read, so every read below goes through the buffer with
            // its endian handling turned off, unlike unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same version normalization as pack and unpack.
            if ((cutVer == 0) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iHeroID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            {
                                // Reads exactly 32 bytes, the full szHeroName capacity set in the
                                // constructor, whatever text they hold.
                                int szHeroNameCount = 32;
                
                ret = srcBuf.readCString(ref this.szHeroName, szHeroNameCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            {
                                // Each 128-byte string is read as a block of its full capacity.
                                int szDescCount = 128;
                
                ret = srcBuf.readCString(ref this.szDesc, szDescCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            {
                                int szIconCount = 128;
                
                ret = srcBuf.readCString(ref this.szIcon, szIconCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            {
                                int szModuleCount = 128;
                
                ret = srcBuf.readCString(ref this.szModule, szModuleCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }
            // Numeric fields come in the same order and widths as in pack and unpack; only the
            // string encoding differs between the two layouts.
            ret = srcBuf.readUInt16(ref this.wQuality);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStartID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wMaxLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wSoulstoneID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bInitStarLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wStarLvl5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bStarType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readDouble(ref this.dStarRate5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wWhiteSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wGreenSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wBlueSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wPurpleSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wGrowthConfID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            {
                                // szJump is read as a full 128-byte block and ends the record.
                                int szJumpCount = 128;
                
                ret = srcBuf.readCString(ref this.szJump, szJumpCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }
            return ret;
        }
        /// <summary>
        /// Builds a fresh text buffer and copies its contents into buffer even when printing fails,
        /// so the caller may get partial text along with the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Prints each field with its bracketed name at the given indent and separator, in the same
        /// order as pack. ushort and int fields use {0:d}, byte fields use 0x{0:x2}, so a
        /// bInitStarLvl of 5 prints as 0x05, and double fields use {0:g}.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", this.iHeroID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Strings are printed through printString from their byte arrays rather than with a
            // format string.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeroName]", this.szHeroName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModule]", this.szModule);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wQuality]", "{0:d}", this.wQuality);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartID]", "{0:d}", this.wStartID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxLvl]", "{0:d}", this.wMaxLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSoulstoneID]", "{0:d}", this.wSoulstoneID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Single-byte fields are printed as two-digit hex rather than decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInitStarLvl]", "0x{0:x2}", this.bInitStarLvl);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarLvl2]", "{0:d}", this.wStarLvl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarLvl3]", "{0:d}", this.wStarLvl3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarLvl4]", "{0:d}", this.wStarLvl4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarLvl5]", "{0:d}", this.wStarLvl5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarType1]", "0x{0:x2}", this.bStarType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Rates use the general format, so a value of 0.25 prints as 0.25.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dStarRate1]", "{0:g}", this.dStarRate1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarType2]", "0x{0:x2}", this.bStarType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dStarRate2]", "{0:g}", this.dStarRate2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarType3]", "0x{0:x2}", this.bStarType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dStarRate3]", "{0:g}", this.dStarRate3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarType4]", "0x{0:x2}", this.bStarType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dStarRate4]", "{0:g}", this.dStarRate4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarType5]", "0x{0:x2}", this.bStarType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dStarRate5]", "{0:g}", this.dStarRate5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWhiteSkillID]", "{0:d}", this.wWhiteSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGreenSkillID]", "{0:d}", this.wGreenSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBlueSkillID]", "{0:d}", this.wBlueSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurpleSkillID]", "{0:d}", this.wPurpleSkillID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGrowthConfID]", "{0:d}", this.wGrowthConfID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // szJump is printed last, matching its place in the binary layouts.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szJump]", this.szJump);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Checks the array length and size, wraps the array and delegates. Because the
        /// buffer-based overload never writes sizeInfo, the caller's value is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without reading srcBuf, since this
        /// record defines no size field.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// First value in every layout, written and read as a signed 32-bit integer.
        /// </summary>
        public int iHeroID;
        /// <summary>
        /// 32-byte array; pack sends at most 31 text bytes plus a zero, and load fills all 32.
        /// </summary>
        public byte[] szHeroName;
        /// <summary>
        /// 128-byte array, first of the three 128-byte strings that follow szHeroName.
        /// </summary>
        public byte[] szDesc;
        public byte[] szIcon;
        public byte[] szModule;
        /// <summary>
        /// Start of the numeric block that pack, unpack and load all handle in this declaration
        /// order.
        /// </summary>
        public ushort wQuality;
        public ushort wStartID;
        public ushort wMaxLvl;
        public ushort wSoulstoneID;
        /// <summary>
        /// One byte on the wire, shown in hex by visualize.
        /// </summary>
        public byte bInitStarLvl;
        public ushort wStarLvl2;
        public ushort wStarLvl3;
        public ushort wStarLvl4;
        public ushort wStarLvl5;
        /// <summary>
        /// Each bStarTypeN travels immediately before its dStarRateN, so the five pairs are
        /// interleaved.
        /// </summary>
        public byte bStarType1;
        /// <summary>
        /// Eight-byte double, printed with the general format.
        /// </summary>
        public double dStarRate1;
        public byte bStarType2;
        public double dStarRate2;
        public byte bStarType3;
        public double dStarRate3;
        public byte bStarType4;
        public double dStarRate4;
        public byte bStarType5;
        public double dStarRate5;
        public ushort wWhiteSkillID;
        public ushort wGreenSkillID;
        public ushort wBlueSkillID;
        public ushort wPurpleSkillID;
        /// <summary>
        /// Last numeric field; szJump follows it in every layout.
        /// </summary>
        public ushort wGrowthConfID;
        /// <summary>
        /// 128-byte array and the final value in pack, unpack, load and visualize.
        /// </summary>
        public byte[] szJump;
    }
}
#pragma warning restore 1591
