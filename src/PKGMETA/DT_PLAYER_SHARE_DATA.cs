/*
 * Converts one player's shared profile record to and from byte buffers using the tsf4g TDR
 * runtime, and renders it as readable text. pack writes a versioned binary layout: a leading
 * version word, a length-prefixed name, fixed scalars, fields gated by version number, an optional
 * length-prefixed picture path, the five nested objects, then dwZdl. unpack reads that same layout
 * back and checks every string length. load reads a second layout in which both strings are fixed
 * 256-byte blocks with no length words. The byte-array overloads only check or wrap the buffer and
 * delegate to the buffer-object overloads, which hold all field logic; because no field is tagged,
 * the write order in pack must match the read order in unpack and load exactly.
 */
using tsf4g_tdr_csharp;



namespace PKGMETA
{
    /// <summary>
    /// Every field is public and is assigned directly by construct, unpack and load. The nested
    /// objects and both byte arrays are allocated once in the constructor and then handed to each
    /// later read, so one instance can be reused for many records.
    /// </summary>
    public class DT_PLAYER_SHARE_DATA : tsf4g_csharp_interface
    {
        /// <summary> Comment: 版本 </summary>
        public ushort wVersion;              
        /// <summary> Comment: 名字 </summary>
        public byte[] szName;                
        /// <summary> Comment: 用户的uin </summary>
        public ulong ullUin;                 
        /// <summary> Comment: 本次得分 </summary>
        public uint dwCurScore;              
        /// <summary> Comment: 得分时间 </summary>
        public ulong ullCurScoreTime;        
        /// <summary> Comment: 上次得分 </summary>
        public uint dwLastScore;             
        /// <summary> Comment: 历史最高得分 </summary>
        public uint dwHistoryMaxScore;       
        /// <summary> Comment: 等级 </summary>
        public uint dwLevel;                 
        /// <summary> Comment: 血量开关 </summary>
        public byte bHPSwitch;               
        /// <summary> Comment: 通关关卡获得的金宝箱个数 </summary>
        public ushort wGoldPrizeNum;         
        /// <summary> Comment: 通关关卡获得的银宝箱个数 </summary>
        public ushort wSilverPrizeNum;       
        /// <summary> Comment: 通关关卡获得的铜宝箱个数 </summary>
        public ushort wCopperPrizeNum;        
        /// <summary> Comment: 当前英雄ID </summary>
        public int iHeroId;                  
        /// <summary> Comment: 当前坐骑ID </summary>
        public uint dwHorseId;               
        /// <summary> Comment: 当前武器ID </summary>
        public int iWeaponId;                
        /// <summary> Comment: 当前称号ID </summary>
        public uint dwTitleId;               

        /// <summary> Comment: 当前英雄等级 </summary>
        
        public ushort wHeroLvl;              

        /// <summary> Comment: 当前坐骑等级 </summary>
        
        public ushort wHorseLvl;             

        /// <summary> Comment: 当前武器等级 </summary>
        
        public ushort wWeaponLvl;            

        /// <summary> Comment: 出战宝物ID </summary>
        
        public int iPetId;                   

        /// <summary> Comment: 出战宝物等级 </summary>
        
        public ushort wPetLvl;               

        /// <summary> Comment: world map curr chapter id lower 32 bit </summary>
        
        public uint dwMapCurChapterId;       

        /// <summary> Comment: world map curr chapter id high 32 bit </summary>
        
        public uint dwMapCurChapterId_H;     

        /// <summary> Comment: 头像图片路径 </summary>
        
        public byte[] szPic;                 

        /// <summary>
        /// The five nested objects follow szPic on the wire in this declaration order: hero,
        /// weapon, mount, trinket, pet. Each receives the same cutVer as this record, so its own
        /// version-gated fields are written or read under the same version.
        /// </summary>
        public DT_NEW_HERO stCurHero;
        public DT_NEW_WEAPON stCurWeapon;
        public DT_NEW_MOUNT stCurMount;
        public DT_NEW_TRINKET stCurTrinket;
        public DT_NEW_PET stCurPet;
        /// <summary>
        /// dwZdl is the last value written and read, after all nested objects. No VERSION_ constant
        /// gates it, so it is present at every cutVer from 1 to 3.
        /// </summary>
        public uint dwZdl;

        /// <summary>
        /// Allocates both 256-byte string arrays and the nested objects. unpack rejects any string
        /// entry longer than these arrays, so 256 bytes, terminator included, is also the largest
        /// name or picture entry a packed record may carry.
        /// </summary>
        public DT_PLAYER_SHARE_DATA()
        {
            szName = new byte[256];
            szPic = new byte[256];
            stCurHero = new DT_NEW_HERO();
            stCurWeapon = new DT_NEW_WEAPON();
            stCurMount = new DT_NEW_MOUNT();
            stCurTrinket = new DT_NEW_TRINKET();
            stCurPet = new DT_NEW_PET();
        }

        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the layout version. pack clamps its cutVer into this
        /// range, and unpack and load reject a stored version word outside 1 to 3.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 3;

        /// <summary>
        /// Each VERSION_ constant is the lowest cutVer at which its field is present. At cutVer 1
        /// the seven fields set to 2 are skipped, which removes 2+2+2+4+2+4+4 = 20 bytes from the
        /// packed record. Below cutVer 3, szPic and its length word are skipped as well.
        /// </summary>
        public static readonly uint VERSION_wHeroLvl = 2;
        public static readonly uint VERSION_wHorseLvl = 2;
        public static readonly uint VERSION_wWeaponLvl = 2;
        public static readonly uint VERSION_iPetId = 2;
        public static readonly uint VERSION_wPetLvl = 2;
        public static readonly uint VERSION_dwMapCurChapterId = 2;
        public static readonly uint VERSION_dwMapCurChapterId_H = 2;
        public static readonly uint VERSION_szPic = 3;

        /// <summary>
        /// Resets every scalar to zero except wVersion, which becomes 1, then constructs the nested
        /// objects in wire order. It returns the first failing result, and on such a failure the
        /// later nested objects and dwZdl keep their previous values. szName and szPic are not
        /// cleared here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                 wVersion = 1;
 
                 ullUin = 0;
 
                 dwCurScore = 0;
 
                 ullCurScoreTime = 0;
 
                 dwLastScore = 0;
 
                 dwHistoryMaxScore = 0;
 
                 dwLevel = 0;
 
                 bHPSwitch = 0;
 
                 wGoldPrizeNum = 0; 

                 wSilverPrizeNum = 0; 

                 wCopperPrizeNum = 0; 

                 iHeroId = 0;
 
                 dwHorseId = 0;
 
                 iWeaponId = 0;
 
                 dwTitleId = 0;
 
                 wHeroLvl = 0;
 
                 wHorseLvl = 0;
 
                 wWeaponLvl = 0;
 
                 iPetId = 0;
 
                 wPetLvl = 0;
 
                 dwMapCurChapterId = 0;
 
                 dwMapCurChapterId_H = 0;
 
             

            // Each nested construct result is checked before the next call, so construction stops
            // at the first object that reports an error.
            ret = stCurHero.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurWeapon.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurMount.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurTrinket.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurPet.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

                    
            // dwZdl is reset only after all five nested objects have constructed successfully.
            dwZdl = 0;

            return ret;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER, then packs through a TdrWriteBuf limited to size
        /// bytes. buffer and usedSize are updated only on success, so after a failure the caller's
        /// usedSize still holds its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write buffer is bounded by size rather than by the array length, so a size of 64
            // on a 1024-byte array lets at most 64 bytes be written.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer is reassigned from the write buffer's begin pointer and usedSize receives
                // the total bytes written. Callers should therefore read the result through the
                // reference they passed, not through a copy taken before the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

       
        /// <summary>
        /// Writes the record sequentially into destBuf, starting at its current position. On any
        /// error it returns at once, leaving a partial record in destBuf; whether to discard it is
        /// up to the caller.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or any value above CURRVERSION, selects the newest layout. For
            // example, cutVer 7 becomes 3 and every gated field is written.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
            }


            // oldUsedSize marks where the record's first two bytes start, so the final step can
            // overwrite them once everything else is written.
            int oldUsedSize = destBuf.getUsedSize();
            // These two bytes hold wVersion only for now. The last write in this method replaces
            // them with cutVer, so the packed record starts with the layout version that was
            // actually used.
            ret = destBuf.writeUInt16(wVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            // The position of a four-byte length word is saved and the space reserved, because the
            // name's byte count is known only after the name has been written.
            int iVersionEntrySize = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // iBeginUsedSize marks the first name byte, so the later subtraction counts only the
            // name and its terminator, not the length word itself.
            int iBeginUsedSize = destBuf.getUsedSize();

            // cstrlen counts bytes up to the first zero. The longest accepted name is 255 bytes,
            // which with its terminator gives a 256-byte entry, exactly the szName size that
            // unpack allows.
            int iCount = TdrTypeUtil.cstrlen(szName);
            if (iCount >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szName, iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // writeCString is given only the counted bytes, so the terminating zero is written
            // separately here; unpack requires it as the entry's last byte.
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                 return ret;
            }
            
            // The entry size includes the terminator. For the name "abc" it is 3 + 1 = 4, and that
            // value is written into the reserved slot at iVersionEntrySize.
            int iEntrySize = destBuf.getUsedSize() - iBeginUsedSize;
            ret = destBuf.writeUInt32((uint)iEntrySize, iVersionEntrySize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The scalars from here to dwTitleId are written in a fixed order and width at every
            // cutVer, 55 bytes in all. unpack and load read them in the same order, so reordering
            // or resizing any one of them shifts every later field.
            ret = destBuf.writeUInt64(ullUin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwCurScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt64(ullCurScoreTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwLastScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwHistoryMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bHPSwitch);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGoldPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wSilverPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wCopperPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwHorseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iWeaponId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwTitleId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // From here on, each field is written only when cutVer reaches its VERSION_ constant.
            // A reader that sees the same version word skips the same fields and sets them to
            // zero.
            if (VERSION_wHeroLvl <= cutVer)
            {
                ret = destBuf.writeUInt16(wHeroLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            if (VERSION_wHorseLvl <= cutVer)
            {
                ret = destBuf.writeUInt16(wHorseLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            if (VERSION_wWeaponLvl <= cutVer)
            {
                ret = destBuf.writeUInt16(wWeaponLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            if (VERSION_iPetId <= cutVer)
            {
                ret = destBuf.writeInt32(iPetId);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            if (VERSION_wPetLvl <= cutVer)
            {
                ret = destBuf.writeUInt16(wPetLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            // dwMapCurChapterId and dwMapCurChapterId_H are written as two separate 32-bit words
            // in this order; nothing in this class combines them into one value.
            if (VERSION_dwMapCurChapterId <= cutVer)
            {
                ret = destBuf.writeUInt32(dwMapCurChapterId);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            if (VERSION_dwMapCurChapterId_H <= cutVer)
            {
                ret = destBuf.writeUInt32(dwMapCurChapterId_H);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
            }


            
            // szPic uses the same sequence as szName: reserve a length word, write the bytes, add
            // a terminator, then backfill the length. Both the length word and the string appear
            // only when cutVer is at least 3.
            if (VERSION_szPic <= cutVer)
            {
                int entrySzPicIdx = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                return ret;
                }

		int iBegSzPicUsedSize = destBuf.getUsedSize();

                int iPicCount = TdrTypeUtil.cstrlen(szPic); 
                // The same 255-byte limit applies as for szName; a 300-byte path fails with
                // TDR_ERR_STR_LEN_TOO_BIG before anything of the string is written.
                if (iPicCount >= 256)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                ret = destBuf.writeCString(szPic, iPicCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

          	ret = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // The backfilled count again includes the terminator. An empty path gives 0 + 1 =
                // 1, the smallest size unpack accepts.
                int szPicSizeInfo = destBuf.getUsedSize() - iBegSzPicUsedSize;
                ret = destBuf.writeUInt32((uint)szPicSizeInfo, entrySzPicIdx);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }


            
            // Nested objects receive the already-clamped cutVer, so a call made with cutVer 0
            // packs them at version 3 too.
            ret  = stCurHero.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret  = stCurWeapon.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret  = stCurMount.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret  = stCurTrinket.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret  = stCurPet.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // dwZdl is written after the nested objects whatever cutVer is.
            ret = destBuf.writeUInt32(dwZdl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Overwrites the two bytes at oldUsedSize with cutVer. For a call made with cutVer 0
            // the record begins with 3, and that value is what unpack later reads as its version
            // indicator.
            ret = destBuf.writeUInt16((ushort)cutVer, oldUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        
        /// <summary>
        /// Performs the same parameter checks as the byte-array pack, then reads through a
        /// TdrReadBuf limited to size bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not unpacking succeeded, so after a failure it tells
            // how far reading had reached.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        
        /// <summary>
        /// Reads one record from srcBuf's current position. The cutVer argument is replaced by the
        /// version stored in the record, so the caller's value does not affect which fields are
        /// read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ushort versionIndicator = 0;
            // The version indicator is read at the explicitly passed current offset. The same two
            // bytes are then read into wVersion, so after a successful unpack wVersion equals the
            // version pack stored there, not the wVersion the sender held.
            ret = srcBuf.readUInt16(ref versionIndicator, srcBuf.getUsedSize());
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A stored version of 0, or of 4 and above, fails with TDR_ERR_NET_CUTVER_INVALID
            // before any field is read.
            if (BASEVERSION > versionIndicator || CURRVERSION < versionIndicator)
            {
                return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
            }

            
            if (BASEVERSION > versionIndicator)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
            }

            // From here on cutVer is the record's own version, which selects the gated fields
            // below and is passed to every nested unpack.
            cutVer = versionIndicator;

            ret = srcBuf.readUInt16(ref wVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
   
            // The four-byte length word comes before the name bytes and counts the terminator,
            // matching what pack backfills.
            uint iEntrySize = 0;
            ret = srcBuf.readUInt32(ref iEntrySize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Three bounds are checked before any bytes are copied: the entry must fit in the
            // remaining input, must fit in the 256-byte szName array, and must hold at least the
            // terminator. A length word of 0 therefore fails as too small, and 257 fails as too
            // big.
            if (iEntrySize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (iEntrySize > szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (sizeof(byte) > iEntrySize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szName, (int)iEntrySize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The last byte must be zero, and cstrlen plus one must equal the entry size, so
            // embedded zeros are rejected. "abc" plus terminator, size 4, passes. "ab", zero, "c",
            // zero, size 5, gives 2 + 1 = 3 and fails with TDR_ERR_STR_LEN_CONFLICT.
            if (szName[iEntrySize - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iMetaSize = TdrTypeUtil.cstrlen(szName) + 1;
            if (iEntrySize != iMetaSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The fixed scalars are read in exactly the order pack wrote them, and each read stops
            // the method on its first error.
            ret = srcBuf.readUInt64(ref ullUin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwCurScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullCurScoreTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwLastScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwHistoryMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHPSwitch);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGoldPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wSilverPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wCopperPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwHorseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iWeaponId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwTitleId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // A field the record's version lacks is set to zero rather than left as it was, so an
            // object reused for several unpacks does not carry levels or ids over from an earlier
            // record.
            if (VERSION_wHeroLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHeroLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wHeroLvl = 0;
            }

            if (VERSION_wHorseLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHorseLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wHorseLvl = 0;
            }

            if (VERSION_wWeaponLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wWeaponLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wWeaponLvl = 0;
            }

            if (VERSION_iPetId <= cutVer)
            {
                ret = srcBuf.readInt32(ref iPetId);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                iPetId = 0;
            }

            if (VERSION_wPetLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wPetLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wPetLvl = 0;
            }

            if (VERSION_dwMapCurChapterId <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwMapCurChapterId);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                dwMapCurChapterId = 0;
            }

            if (VERSION_dwMapCurChapterId_H <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwMapCurChapterId_H);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                dwMapCurChapterId_H = 0;
            }

            // When the record's version is below 3, szPic is neither read nor cleared and keeps
            // whatever it held before.
            if (VERSION_szPic <= cutVer)
            {
                uint szPicSize = 0;
		ret = srcBuf.readUInt32(ref szPicSize);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // szPic's length word gets the same three bounds checks as the name: it must fit
                // in the remaining input and in the 256-byte array, and it must hold at least one
                // byte.
                if (szPicSize > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if (szPicSize > szPic.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (sizeof(byte) > szPicSize)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                ret = srcBuf.readCString(ref szPic, (int)szPicSize);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // As with szName, the terminator must be the entry's last byte and no zero may
                // appear earlier, or the result is TDR_ERR_STR_LEN_CONFLICT.
                if (szPic[szPicSize - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szPicMetaSize = (int)TdrTypeUtil.cstrlen(szPic) + 1;
                if (szPicSize != szPicMetaSize)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

                        
            // Nested objects are unpacked with the record's version, in the same order pack wrote
            // them.
            ret = stCurHero.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurWeapon.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurMount.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurTrinket.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurPet.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


                    
            // dwZdl is read last, so a buffer that ends right after stCurPet fails here with the
            // reader's error.
            ret = srcBuf.readUInt32(ref dwZdl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Performs the same checks as the other wrappers; usedSize is set even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        /// Reads the alternate layout. It applies the same version check and follows the same field
        /// order as unpack, but its strings have no length words and get no terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before the first read, so the version word and every field
            // after it are read under the same setting.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ushort versionIndicator = 0;
            ret = srcBuf.readUInt16(ref versionIndicator, srcBuf.getUsedSize());
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (BASEVERSION > versionIndicator || CURRVERSION < versionIndicator)
            {
                return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
            }

            
            if (BASEVERSION > versionIndicator)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
            }

            // As in unpack, the stored version replaces the caller's cutVer for every gated field
            // and nested load.
            cutVer = versionIndicator;

            ret = srcBuf.readUInt16(ref wVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
   
            // The name always consumes exactly 256 bytes, whatever the string's length, so ullUin
            // always starts 256 bytes after the first name byte.
            int iEntrySize = 256;
            ret = srcBuf.readCString(ref szName, (int)iEntrySize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt64(ref ullUin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwCurScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullCurScoreTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwLastScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwHistoryMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHPSwitch);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGoldPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wSilverPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wCopperPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwHorseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iWeaponId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwTitleId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // Fields missing at the record's version are set to zero, just as in unpack.
            if (VERSION_wHeroLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHeroLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wHeroLvl = 0;
            }

            if (VERSION_wHorseLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHorseLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wHorseLvl = 0;
            }

            if (VERSION_wWeaponLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wWeaponLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wWeaponLvl = 0;
            }

            if (VERSION_iPetId <= cutVer)
            {
                ret = srcBuf.readInt32(ref iPetId);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                iPetId = 0;
            }

            if (VERSION_wPetLvl <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wPetLvl);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                wPetLvl = 0;
            }

            if (VERSION_dwMapCurChapterId <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwMapCurChapterId);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                dwMapCurChapterId = 0;
            }

            if (VERSION_dwMapCurChapterId_H <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwMapCurChapterId_H);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            else
            {
                dwMapCurChapterId_H = 0;
            }

            // szPic is likewise a fixed 256-byte block, read only at version 3 or above. At lower
            // versions it keeps its earlier content.
            if (VERSION_szPic <= cutVer)
            {
                int szPicSize = 256;     
                ret = srcBuf.readCString(ref szPic, (int)szPicSize);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

                        
            // Nested objects are read with their own load rather than unpack, so they follow the
            // same fixed-block layout under the record's version.
            ret = stCurHero.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurWeapon.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurMount.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurTrinket.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            ret = stCurPet.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwZdl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when a field
        /// fails, so a partial dump is returned together with the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        
        /// <summary>
        /// Prints every field in declaration order, one call per field, and stops at the first
        /// error. Version-gated fields are printed whatever version the record came from.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // printString is given the whole 256-byte array; the field is labelled in brackets
            // like every other field.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUin]", "{0:d}", ullUin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurScore]", "{0:d}", dwCurScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCurScoreTime]", "{0:d}", ullCurScoreTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastScore]", "{0:d}", dwLastScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHistoryMaxScore]", "{0:d}", dwHistoryMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // bHPSwitch is the only scalar shown in hex with two digits, so a value of 1 prints as
            // 0x01 while the other integers use plain decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHPSwitch]", "0x{0:x2}", bHPSwitch);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGoldPrizeNum]", "{0:d}", wGoldPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSilverPrizeNum]", "{0:d}", wSilverPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCopperPrizeNum]", "{0:d}", wCopperPrizeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroId]", "{0:d}", iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHorseId]", "{0:d}", dwHorseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponId]", "{0:d}", iWeaponId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTitleId]", "{0:d}", dwTitleId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroLvl]", "{0:d}", wHeroLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHorseLvl]", "{0:d}", wHorseLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWeaponLvl]", "{0:d}", wWeaponLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPetId]", "{0:d}", iPetId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPetLvl]", "{0:d}", wPetLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapCurChapterId]", "{0:d}", dwMapCurChapterId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapCurChapterId_H]", "{0:d}", dwMapCurChapterId_H);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPic]", szPic);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Each nested object gets a header line at the current indent, then its fields one
            // level deeper. A negative indent is passed through unchanged, so indent 0 gives
            // children at 1, while indent -1 keeps them at -1.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurHero]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stCurHero.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stCurHero.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurWeapon]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stCurWeapon.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stCurWeapon.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurMount]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stCurMount.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stCurMount.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurTrinket]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stCurTrinket.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stCurTrinket.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurPet]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stCurPet.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stCurPet.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


                        
            // dwZdl is printed last, after the nested blocks, matching its place on the wire.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwZdl]", "{0:d}", dwZdl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }



        /// <summary>
        /// Checks the buffer length and size the way the other wrappers do, wraps the first size
        /// bytes in a TdrReadBuf, and returns the overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
        /// sizeInfo, so after the call sizeInfo still holds whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
