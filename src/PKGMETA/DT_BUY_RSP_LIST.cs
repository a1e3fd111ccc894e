/*
 * Carries the rewards of a buy response as seven lists (pets, heroes, weapons, mounts, trinkets,
 * money, fragments), each held as a one-byte count beside a fixed 250-slot array, and converts
 * them to and from TDR buffers. pack and unpack handle the lists in that fixed order, writing or
 * reading each count and then only that many entries, so both sides must keep the same order. load
 * reads each count and then all 250 slots of every list, whatever the count. The byte[] overloads
 * check the buffer, wrap it, call the buffer overload and report bytes used, and visualize prints
 * the same lists as indented text.
 */
namespace PKGMETA
{
    /// <summary>
    /// Implements the TDR interface so this record can be packed, unpacked, loaded and printed like
    /// any other TDR type; every list field is paired with a count field just above it.
    /// </summary>
    public  class DT_BUY_RSP_LIST : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of meaningful pet entries; pack, unpack and visualize reject values above 250
        /// even though a byte can reach 255, while load reads it without a range check.
        /// </summary>
        public   byte bRewardPetCount;
        /// <summary>
        /// Always 250 slots allocated by the constructor; only indexes below bRewardPetCount are
        /// packed or printed, the rest still hold whatever was last stored there.
        /// </summary>
        public   DT_NEW_PET[] astRewardPetList;
        public   byte bRewardHeroCount;
        public   DT_NEW_HERO[] astRewardHeroList;
        public   byte bRewardWeaponCount;
        public   DT_NEW_WEAPON[] astRewardWeaponList;
        public   byte bRewardMountCount;
        public   DT_NEW_MOUNT[] astRewardMountList;
        public   byte bRewardTrinketCount;
        public   DT_NEW_TRINKET[] astRewardTrinketList;
        /// <summary>
        /// Same count-and-array pairing as the other lists; money entries use a reward-money type
        /// rather than a new-item type, but are handled by the same loops.
        /// </summary>
        public   byte bRewardMoneyCount;
        public   DT_REWARD_MONEY[] astRewardMoneyList;
        /// <summary>
        /// Fragment count, the last count in the wire order, so it is read or written only after
        /// all six earlier lists have succeeded.
        /// </summary>
        public   byte bRewardFraCount;
        public   DT_NEW_FRAGMENT[] astRewardFraList;

        /// <summary>
        /// Allocates all seven arrays at full capacity and fills every slot with a fresh object (7
        /// × 250 = 1750 entries), so unpack and load can call methods on any index without null
        /// checks. Changing the 250 here requires changing every 250 in the range checks and load
        /// loops too.
        /// </summary>
        public DT_BUY_RSP_LIST()
        {
            astRewardPetList = new  DT_NEW_PET[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardPetList[i] = new DT_NEW_PET();
			}
            astRewardHeroList = new  DT_NEW_HERO[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardHeroList[i] = new DT_NEW_HERO();
			}
            astRewardWeaponList = new  DT_NEW_WEAPON[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardWeaponList[i] = new DT_NEW_WEAPON();
			}
            astRewardMountList = new  DT_NEW_MOUNT[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardMountList[i] = new DT_NEW_MOUNT();
			}
            astRewardTrinketList = new  DT_NEW_TRINKET[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardTrinketList[i] = new DT_NEW_TRINKET();
			}
            astRewardMoneyList = new  DT_REWARD_MONEY[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardMoneyList[i] = new DT_REWARD_MONEY();
			}
            astRewardFraList = new  DT_NEW_FRAGMENT[250];
			for (int i = 0; i < 250; i++)
			{
				astRewardFraList[i] = new DT_NEW_FRAGMENT();
			}
        }
        /// <summary>
        /// Both versions are 1, so after the clamp in pack, unpack and load every cutVer ends up as
        /// 1 and is passed unchanged to each entry.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does nothing and reports success; the fields keep the values set by the constructor.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before any write.
        /// buffer and usedSize are only updated when packing succeeds, so on failure usedSize keeps
        /// the caller's value.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType pack(  ref byte[] buffer , int size, ref int usedSize , uint cutVer )
        {
		    if ((( null == buffer ) || (0 == buffer.GetLength( 0 ))) || (size > buffer.GetLength( 0 ))) 		
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            // The write buffer is limited to size bytes, so a list that does not fit makes a write
            // return an error, which pack passes back here.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new  tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(  ref destBuf, cutVer );
		    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                // Takes the array back from the write buffer, since buffer is passed by ref and
                // the caller reads its result through it.
                buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
        
        public   tsf4g_tdr_csharp.TdrError.ErrorType pack(  ref tsf4g_tdr_csharp.TdrWriteBuf destBuf , uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and anything newer than this type knows is lowered to
            // it. Example: cutVer 0 becomes 1 and cutVer 7 becomes 1.
            if ( ( 0 == cutVer ) || ( CURRVERSION < cutVer ) ) 
            {
                cutVer = CURRVERSION;
            }

            // Requests older than the oldest layout this type supports fail here before anything
            // is written; with both constants at 1 this only comes into play if BASEVERSION is
            // raised.
            if ( BASEVERSION > cutVer ) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte is written before its range is checked, so when the check fails that
            // byte is already in destBuf and the caller gets an error with partial output.
            iRet = destBuf.writeUInt8(  bRewardPetCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // 250 matches the array length; counts 251 to 255 would index past the end in the loop
            // below, so they stop packing here with TDR_ERR_REFER_SURPASS_COUNT.
            if (250 < bRewardPetCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first bRewardPetCount entries are written, so the packed size grows with
            // the counts. Example: a count of 2 writes one byte plus two pet entries, and a count
            // of 0 writes the byte alone.
            for ( int i0=0; i0 < bRewardPetCount; ++i0) 
            {  
                // Each entry writes itself into the same destBuf and advances it, so entries land
                // right after the count in index order.
                iRet = astRewardPetList[i0].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Hero list follows the pet list directly; the same write-count, check-range,
            // write-entries steps repeat for each later list, and unpack must read them in this
            // exact order.
            iRet = destBuf.writeUInt8(  bRewardHeroCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardHeroCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardHeroCount; ++i0) 
            {  
                iRet = astRewardHeroList[i0].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = destBuf.writeUInt8(  bRewardWeaponCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardWeaponCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardWeaponCount; ++i0) 
            {  
                iRet = astRewardWeaponList[i0].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Mount list comes fourth in the wire order, after weapons and before trinkets.
            iRet = destBuf.writeUInt8(  bRewardMountCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardMountCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardMountCount; ++i0) 
            {  
                iRet = astRewardMountList[i0].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = destBuf.writeUInt8(  bRewardTrinketCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardTrinketCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardTrinketCount; ++i0) 
            {  
                iRet = astRewardTrinketList[i0].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Money list comes sixth; its entries are packed the same way as the item lists.
            iRet = destBuf.writeUInt8(  bRewardMoneyCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardMoneyCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardMoneyCount; ++i0) 
            {  
                iRet = astRewardMoneyList[i0].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = destBuf.writeUInt8(  bRewardFraCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardFraCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Fragment entries are the last bytes this record writes; anything after them in
            // destBuf belongs to the caller.
            for ( int i1=0; i1 < bRewardFraCount; ++i1) 
            {  
                iRet = astRewardFraList[i1].pack(  ref destBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Reaching here means every step succeeded, so iRet is TDR_NO_ERROR, including when
            // all seven counts are zero and only seven count bytes were written.
            return iRet;
        }
        
        /// <summary>
        /// Same buffer checks as pack. Unlike pack, usedSize is set even when unpacking fails,
        /// showing how far reading got before the error.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType unpack(  ref byte[] buffer , int size, ref int usedSize , uint cutVer )
        {
		    if ((( null == buffer ) || (0 == buffer.GetLength( 0 ))) || (size > buffer.GetLength( 0 ))) 		
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            // The read buffer is limited to size bytes, so data that ends early makes a read
            // return an error partway through a list.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new  tsf4g_tdr_csharp.TdrReadBuf(  ref buffer ,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(  ref srcBuf, cutVer );
 			usedSize = srcBuf.getUsedSize();
            return iRet;
		}
        
        public   tsf4g_tdr_csharp.TdrError.ErrorType unpack(  ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as pack: 0 or values above CURRVERSION become CURRVERSION.
            if ( ( 0 == cutVer ) || ( CURRVERSION < cutVer ) ) 
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is read straight into the field, so if the range check below fails the
            // field keeps the out-of-range value (for example 251) and the object is left partly
            // filled.
            iRet = srcBuf.readUInt8( ref bRewardPetCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Prevents a count above 250 from driving the loop past the preallocated array.
            if (250 < bRewardPetCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Entries are decoded in place into the objects the constructor created. Slots at or
            // beyond the new count are not cleared, so values left by an earlier unpack stay there
            // unread.
            for ( int i0=0; i0 < bRewardPetCount; ++i0) 
            {  
                iRet = astRewardPetList[i0].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Hero count and entries follow; a failure here leaves the pet list already updated
            // while later lists keep their old contents.
            iRet = srcBuf.readUInt8( ref bRewardHeroCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardHeroCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardHeroCount; ++i0) 
            {  
                iRet = astRewardHeroList[i0].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = srcBuf.readUInt8( ref bRewardWeaponCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardWeaponCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardWeaponCount; ++i0) 
            {  
                iRet = astRewardWeaponList[i0].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Mount list is read fourth, matching the order pack writes.
            iRet = srcBuf.readUInt8( ref bRewardMountCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardMountCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardMountCount; ++i0) 
            {  
                iRet = astRewardMountList[i0].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = srcBuf.readUInt8( ref bRewardTrinketCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardTrinketCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardTrinketCount; ++i0) 
            {  
                iRet = astRewardTrinketList[i0].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Money list is read sixth; the same range check guards it before the entry loop.
            iRet = srcBuf.readUInt8( ref bRewardMoneyCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardMoneyCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardMoneyCount; ++i0) 
            {  
                iRet = astRewardMoneyList[i0].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Fragment list is read last; after it, srcBuf's used size covers this whole record.
            iRet = srcBuf.readUInt8( ref bRewardFraCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardFraCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i1=0; i1 < bRewardFraCount; ++i1) 
            {  
                iRet = astRewardFraList[i1].unpack(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Returns TDR_NO_ERROR when every count and entry was read.
            return iRet;
        }
        
        /// <summary>
        /// Same wrapper shape as the byte[] unpack: validate, wrap in a read buffer, delegate, then
        /// report bytes consumed whether or not loading succeeded.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType load(  ref byte[] buffer , int size, ref int usedSize , uint cutVer )
        {
		    if ((( null == buffer ) || (0 == buffer.GetLength( 0 ))) || (size > buffer.GetLength( 0 ))) 		
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new  tsf4g_tdr_csharp.TdrReadBuf(  ref buffer ,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(  ref srcBuf, cutVer );
 			usedSize = srcBuf.getUsedSize();
            return iRet;
		}
        
        public   tsf4g_tdr_csharp.TdrError.ErrorType load(  ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
        {
			// Called on srcBuf before any field is read, so every read in this method and in each
			// nested entry load happens with the buffer in that mode.
			srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // load applies the same version clamp and too-small check as pack and unpack.
            if ( ( 0 == cutVer ) || ( CURRVERSION < cutVer ) ) 
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // load has no range check on the count; the count is only stored, and does not decide
            // how many entries are read.
            iRet = srcBuf.readUInt8( ref bRewardPetCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Always loads all 250 slots, so each list takes one count byte plus 250 entries in
            // the source. Example: a pet count of 3 still reads 250 pet entries before the hero
            // count.
            for ( int i0=0; i0 < 250; ++i0) 
            {  
                iRet = astRewardPetList[i0].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Hero count follows the full 250-slot pet block, so this layout differs from unpack's
            // and the two cannot read each other's data.
            iRet = srcBuf.readUInt8( ref bRewardHeroCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for ( int i0=0; i0 < 250; ++i0) 
            {  
                iRet = astRewardHeroList[i0].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = srcBuf.readUInt8( ref bRewardWeaponCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for ( int i0=0; i0 < 250; ++i0) 
            {  
                iRet = astRewardWeaponList[i0].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Mount count comes after 250 weapon slots, keeping the same fixed-block layout.
            iRet = srcBuf.readUInt8( ref bRewardMountCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for ( int i0=0; i0 < 250; ++i0) 
            {  
                iRet = astRewardMountList[i0].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = srcBuf.readUInt8( ref bRewardTrinketCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for ( int i0=0; i0 < 250; ++i0) 
            {  
                iRet = astRewardTrinketList[i0].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Money count and all 250 money slots are read next.
            iRet = srcBuf.readUInt8( ref bRewardMoneyCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for ( int i0=0; i0 < 250; ++i0) 
            {  
                iRet = astRewardMoneyList[i0].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Fragment count and its 250 slots close the fixed layout.
            iRet = srcBuf.readUInt8( ref bRewardFraCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for ( int i1=0; i1 < 250; ++i1) 
            {  
                iRet = astRewardFraList[i1].load(  ref srcBuf, cutVer );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Returns the last entry's result, which is TDR_NO_ERROR when every load succeeded.
            return iRet;
        }
        
		/// <summary>
		/// Builds the text in a new visual buffer and copies it into buffer even on error, so a
		/// failed call still hands back what was printed up to the failure.
		/// </summary>
		public   tsf4g_tdr_csharp.TdrError.ErrorType visualize(  ref string buffer , int indent, char separator )
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new  tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(  ref destBuf, indent, separator );
		    buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints each count, then a labelled block per entry, in the same list order as pack.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType visualize(  ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Counts are printed as two-digit hex. Example: a pet count of 12 prints as 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardPetCount]", "0x{0:x2}", new  object[]{ bRewardPetCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The range check comes after printing, so a count of 251 appears in the text before
            // TDR_ERR_REFER_SURPASS_COUNT stops printing.
            if (250 < bRewardPetCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardPetCount; ++i0) 
            {
              // A null slot is skipped without a label; this happens only if a caller has replaced
              // one of the constructor's entries with null.
              if ( null==astRewardPetList[i0] )
                 continue;
              // Prints the list name with index i0 at the current indent as a header for the entry
              // printed below it.
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardPetList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              // A negative indent is passed to entries unchanged, while a zero or positive indent
              // is raised by one. Example: indent 0 prints entries at 1, while indent -1 keeps
              // them at -1.
              if ( 0 > indent ) 
              {
                  iRet = astRewardPetList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardPetList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Hero list printing repeats the pet steps: hex count, range check, then a labelled,
            // indented block per entry.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardHeroCount]", "0x{0:x2}", new  object[]{ bRewardHeroCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardHeroCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardHeroCount; ++i0) 
            {
              if ( null==astRewardHeroList[i0] )
                 continue;
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardHeroList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              if ( 0 > indent ) 
              {
                  iRet = astRewardHeroList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardHeroList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardWeaponCount]", "0x{0:x2}", new  object[]{ bRewardWeaponCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardWeaponCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardWeaponCount; ++i0) 
            {
              if ( null==astRewardWeaponList[i0] )
                 continue;
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardWeaponList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              if ( 0 > indent ) 
              {
                  iRet = astRewardWeaponList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardWeaponList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Mount list is printed fourth, after weapons.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardMountCount]", "0x{0:x2}", new  object[]{ bRewardMountCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardMountCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardMountCount; ++i0) 
            {
              if ( null==astRewardMountList[i0] )
                 continue;
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardMountList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              if ( 0 > indent ) 
              {
                  iRet = astRewardMountList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardMountList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardTrinketCount]", "0x{0:x2}", new  object[]{ bRewardTrinketCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardTrinketCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardTrinketCount; ++i0) 
            {
              if ( null==astRewardTrinketList[i0] )
                 continue;
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardTrinketList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              if ( 0 > indent ) 
              {
                  iRet = astRewardTrinketList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardTrinketList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Money list is printed sixth with the same steps.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardMoneyCount]", "0x{0:x2}", new  object[]{ bRewardMoneyCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardMoneyCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardMoneyCount; ++i0) 
            {
              if ( null==astRewardMoneyList[i0] )
                 continue;
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardMoneyList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              if ( 0 > indent ) 
              {
                  iRet = astRewardMoneyList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardMoneyList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            // Fragment list is printed last; when every step succeeds, iRet ends as TDR_NO_ERROR.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf,indent, separator , "[bRewardFraCount]", "0x{0:x2}", new  object[]{ bRewardFraCount} );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (250 < bRewardFraCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for ( int i0=0; i0 < bRewardFraCount; ++i0) 
            {
              if ( null==astRewardFraList[i0] )
                 continue;
              iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(  ref destBuf, indent, separator , "[astRewardFraList]", i0, true );
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }

              if ( 0 > indent ) 
              {
                  iRet = astRewardFraList[i0].visualize(  ref destBuf, indent, separator);
              }
              else
              {
                  iRet = astRewardFraList[i0].visualize(  ref destBuf, indent + 1, separator);
              }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                  return iRet;
                }
            }

            return iRet;
        }
        
        /// <summary>
        /// Rejects an empty buffer or a size larger than the array, then wraps the buffer and asks
        /// the buffer overload, so any call that passes these checks gets
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(  byte[] buffer , int size, ref uint sizeInfo )
        {
            if ((0 == buffer.GetLength( 0 )) || (size > buffer.GetLength( 0 ))) 		
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new  tsf4g_tdr_csharp.TdrReadBuf(  ref buffer ,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(  srcBuf, ref sizeInfo );
            return iRet;
        }
        
        /// <summary>
        /// No size-info field is defined for this type, so this neither reads srcBuf nor sets
        /// sizeInfo and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public   tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(  tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref uint sizeInfo )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
