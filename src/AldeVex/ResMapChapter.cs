/*
 * Holds one fixed-shape record (unsigned counters, one signed value, five bounded zero-terminated
 * byte strings and a five-slot uint array) and moves it between objects and bytes through the
 * tsf4g TDR buffer types. pack and unpack share a compact layout: each string carries a uint32
 * length prefix that counts its terminator, and the array contributes only dwChestNum entries.
 * load reads a fixed-width layout instead, with full-length strings and all five array slots. Each
 * byte[] overload checks its arguments, wraps them in a TdrWriteBuf or TdrReadBuf and hands off to
 * the overload that walks the fields. Every step stops at the first non-success TdrError code, so
 * a failed unpack or load leaves the fields it already read overwritten.
 */
using System;
using tsf4g_tdr_csharp;


namespace AldeVex
{
/// <summary>
/// Record type that the TDR runtime drives through tsf4g_csharp_interface. Field order in pack,
/// unpack, load and visualize is the same and defines the byte and text layout.
/// </summary>
public class ResMapChapter : tsf4g_csharp_interface
{

    /// <summary>
    /// Both version bounds are 1, so the cutVer normalisation in pack, unpack and load turns every
    /// input into 1. Example: cutVer 0 becomes 1, and cutVer 7 becomes 1. The
    /// TDR_ERR_CUTVER_TOO_SMALL branch therefore cannot trigger with these values.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// The array sizes here are the limits that pack, unpack and load test against. The 32- and
    /// 128-byte strings must hold their terminator, and ChestItem has the five slots that
    /// dwChestNum may index.
    /// </summary>
    public ResMapChapter()
    {
        szName = new byte[(int)(32)];
        szDesc = new byte[(int)(128)];
        szScene = new byte[(int)(128)];
        ChestItem = new uint[(int)(5)];
        szMonsterIcon = new byte[(int)(32)];
        szStarAwardIcon = new byte[(int)(32)];
    }

    /// <summary>
    /// Returns success without touching any field. Arrays keep whatever the constructor or a
    /// previous unpack or load left in them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return ret;
    }

    /// <summary>
    /// Byte-array entry point for pack. It rejects a null or empty buffer, or a size larger than
    /// the array, before any writing starts. buffer and usedSize are updated only when the whole
    /// record packed successfully.
    /// </summary>
    public TdrError.ErrorType pack(
	    ref byte[] buffer, int size , 
        ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The write buffer is limited to size bytes, not to the full array length. A record that
        // does not fit in size fails inside the field writes.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf , cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer is reassigned from the write buffer's start and usedSize becomes the byte
            // count written. Example: a record whose strings are all empty and whose dwChestNum is
            // 0 reports 5 length prefixes, 5 terminator bytes and 16 uint32 values.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }


    /// <summary>
    /// Writes the compact layout field by field. Strings use a reserve-then-backfill length prefix,
    /// and ChestItem is written as a counted array. The first failing write ends the method with
    /// that write's code, so the destination may already hold a partial record.
    /// </summary>
    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf ,uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Zero and anything above CURRVERSION both mean "current". Because the layout has no
        // version-dependent fields, cutVer is not consulted again after this check.
        if (0 == cutVer || CURRVERSION < cutVer) 
		{
            cutVer = CURRVERSION;
		}
		
        if (BASEVERSION > cutVer) 
		{
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		

        ret = destBuf.writeUInt32(this.dwID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwMapID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Records the offset of the length prefix and reserves its space before the string bytes
        // exist. The true byte count is only known after writing, so it is patched into this slot
        // later.
        int szszName_refervarPackBegin;
        szszName_refervarPackBegin = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrTypeUtil.TDR_REFERVAR_LEN_INFO_SIZE);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}	


        int szszName_begin;
        szszName_begin = destBuf.getUsedSize();
        int szszNameStrLen;
        // cstrlen measures up to the first zero byte. A length of 32 or more is refused so that
        // the string plus its terminator never exceeds the 32-byte array that unpack reads it back
        // into.
        szszNameStrLen = TdrTypeUtil.cstrlen(this.szName);
        if (szszNameStrLen >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // Only the characters before the terminator are written here; the terminator is appended
        // explicitly by the next write. This keeps the on-wire string at exactly length plus one
        // byte.
        ret = destBuf.writeCString(this.szName, szszNameStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
		}
        
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int szszNameSize;
        // Size counts characters plus the terminator. Example: "abc" gives 3 + 1 = 4, and unpack
        // later requires exactly this value.
        szszNameSize = destBuf.getUsedSize() - szszName_begin;

        {
        // Overwrites the reserved slot at its remembered offset rather than appending, so the
        // prefix sits directly before the string bytes it describes.
        ret = destBuf.writeUInt32((uint)szszNameSize, szszName_refervarPackBegin);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        }

        // Same reserve, write and backfill sequence as the name string, with a 128-byte limit.
        // Lengths up to 127 are accepted.
        int szszDesc_refervarPackBegin;
        szszDesc_refervarPackBegin = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrTypeUtil.TDR_REFERVAR_LEN_INFO_SIZE);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}	


        int szszDesc_begin;
        szszDesc_begin = destBuf.getUsedSize();
        int szszDescStrLen;
        szszDescStrLen = TdrTypeUtil.cstrlen(this.szDesc);
        if (szszDescStrLen >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(this.szDesc, szszDescStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
		}
        
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int szszDescSize;
        szszDescSize = destBuf.getUsedSize() - szszDesc_begin;

        {
        ret = destBuf.writeUInt32((uint)szszDescSize, szszDesc_refervarPackBegin);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        }

        // Third prefixed string, again limited to 127 characters so it fits the 128-byte array
        // together with its terminator.
        int szszScene_refervarPackBegin;
        szszScene_refervarPackBegin = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrTypeUtil.TDR_REFERVAR_LEN_INFO_SIZE);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}	


        int szszScene_begin;
        szszScene_begin = destBuf.getUsedSize();
        int szszSceneStrLen;
        szszSceneStrLen = TdrTypeUtil.cstrlen(this.szScene);
        if (szszSceneStrLen >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(this.szScene, szszSceneStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
		}
        
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int szszSceneSize;
        szszSceneSize = destBuf.getUsedSize() - szszScene_begin;

        {
        ret = destBuf.writeUInt32((uint)szszSceneSize, szszScene_refervarPackBegin);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        }


        // Plain fixed-width values follow. Their order must match unpack and load exactly, since
        // neither side stores field tags.
        ret = destBuf.writeUInt32(this.dwConsumeHP );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeInt32(this.iFinTimeDaily );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // The count is written before it is validated. If it exceeds 5 the method fails after
        // these four bytes are already in the buffer, and the byte[] wrapper then leaves buffer
        // and usedSize untouched.
        ret = destBuf.writeUInt32(this.dwChestNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}

		// Five is the length of ChestItem. Allowing a larger count would index past the array in
		// the loop below.
		if (dwChestNum > 5)
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        uint i0;
        // Only the first dwChestNum slots are emitted. Example: a count of 2 writes ChestItem[0]
        // and ChestItem[1] (8 bytes), and slots 2 to 4 are not sent at all.
        for( i0 = 0; i0< this.dwChestNum; i0 ++ )
        {

        ret = destBuf.writeUInt32(this.ChestItem[i0] );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}
        }

        ret = destBuf.writeUInt32(this.dwRewardKeyNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStarScore1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStarScore2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStarScore3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStarReward1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStarReward2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStarReward3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStar3SpecialNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwStar3SpecialID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwDifficult );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwFighter );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = destBuf.writeUInt32(this.dwMonsterLv );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Fourth prefixed string, limited like szName to 31 characters plus terminator.
        int szszMonsterIcon_refervarPackBegin;
        szszMonsterIcon_refervarPackBegin = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrTypeUtil.TDR_REFERVAR_LEN_INFO_SIZE);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}	


        int szszMonsterIcon_begin;
        szszMonsterIcon_begin = destBuf.getUsedSize();
        int szszMonsterIconStrLen;
        szszMonsterIconStrLen = TdrTypeUtil.cstrlen(this.szMonsterIcon);
        if (szszMonsterIconStrLen >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(this.szMonsterIcon, szszMonsterIconStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
		}
        
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int szszMonsterIconSize;
        szszMonsterIconSize = destBuf.getUsedSize() - szszMonsterIcon_begin;

        {
        ret = destBuf.writeUInt32((uint)szszMonsterIconSize, szszMonsterIcon_refervarPackBegin);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        }

        // Last field of the record, with the same 31-character limit. Nothing follows it in the
        // layout.
        int szszStarAwardIcon_refervarPackBegin;
        szszStarAwardIcon_refervarPackBegin = destBuf.getUsedSize();
        ret = destBuf.reserve((int)TdrTypeUtil.TDR_REFERVAR_LEN_INFO_SIZE);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}	


        int szszStarAwardIcon_begin;
        szszStarAwardIcon_begin = destBuf.getUsedSize();
        int szszStarAwardIconStrLen;
        szszStarAwardIconStrLen = TdrTypeUtil.cstrlen(this.szStarAwardIcon);
        if (szszStarAwardIconStrLen >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(this.szStarAwardIcon, szszStarAwardIconStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
		}
        
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int szszStarAwardIconSize;
        szszStarAwardIconSize = destBuf.getUsedSize() - szszStarAwardIcon_begin;

        {
        ret = destBuf.writeUInt32((uint)szszStarAwardIconSize, szszStarAwardIcon_refervarPackBegin);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        }

        // ret holds the result of the final prefix backfill, which is success whenever this line
        // is reached.
        return ret;
    }

    /// <summary>
    /// Byte-array entry point for unpack, with the same argument checks as pack. Unlike pack, it
    /// sets usedSize even when unpacking fails, so the caller sees how many bytes were consumed
    /// before the error.
    /// </summary>
    public TdrError.ErrorType unpack(
	    ref byte[] buffer, int size,
        ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
        TdrError.ErrorType ret = unpack(ref srcBuf , cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }


    /// <summary>
    /// Reads the compact layout produced by pack. Each string prefix is checked against the bytes
    /// left, the target array size, a minimum of 1, a trailing zero and the string's own measured
    /// length before the next field is read.
    /// </summary>
    public TdrError.ErrorType unpack(
	    ref TdrReadBuf srcBuf, uint cutVer)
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

		

        ret = srcBuf.readUInt32(ref this.dwID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwMapID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Reads the length prefix that pack backfilled. A size larger than the bytes remaining is
        // rejected before any string data is copied.
        uint szszNameSize = 0;
        {



        ret = srcBuf.readUInt32(ref szszNameSize );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        if (szszNameSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;	
        }
        }

        // The size includes the terminator, so it may equal the array length but not exceed it.
        // Example: 32 passes for szName, while 33 returns TDR_ERR_STR_LEN_TOO_BIG.
        if ( (int)szszNameSize > szName.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
        }
        // A size of 0 would leave no room for the terminator, and the terminator check below would
        // also index at -1.
        if (1 > szszNameSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szName, (int)szszNameSize);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
        // The last byte read must be the terminator that pack appends after the characters.
        if (szName[szszNameSize - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        int szszNameStrLen;
        // Rejects strings with an embedded zero. Because byte size-1 is zero, cstrlen cannot run
        // past the bytes just read. Example: size 4 with bytes 'a','b','c',0 gives 3 + 1 = 4 and
        // passes. Bytes 'a',0,'c',0 give 1 + 1 = 2, which does not equal 4, so the result is
        // TDR_ERR_STR_LEN_CONFLICT.
        szszNameStrLen = TdrTypeUtil.cstrlen(szName) + 1;

        if (szszNameSize != szszNameStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Same prefix and validation sequence for the 128-byte description array.
        uint szszDescSize = 0;
        {



        ret = srcBuf.readUInt32(ref szszDescSize );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        if (szszDescSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;	
        }
        }

        if ( (int)szszDescSize > szDesc.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
        }
        if (1 > szszDescSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szDesc, (int)szszDescSize);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
        if (szDesc[szszDescSize - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        int szszDescStrLen;
        szszDescStrLen = TdrTypeUtil.cstrlen(szDesc) + 1;

        if (szszDescSize != szszDescStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Same prefix and validation sequence for the 128-byte scene array.
        uint szszSceneSize = 0;
        {



        ret = srcBuf.readUInt32(ref szszSceneSize );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        if (szszSceneSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;	
        }
        }

        if ( (int)szszSceneSize > szScene.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
        }
        if (1 > szszSceneSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szScene, (int)szszSceneSize);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
        if (szScene[szszSceneSize - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        int szszSceneStrLen;
        szszSceneStrLen = TdrTypeUtil.cstrlen(szScene) + 1;

        if (szszSceneSize != szszSceneStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        ret = srcBuf.readUInt32(ref this.dwConsumeHP );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readInt32(ref this.iFinTimeDaily );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // The count is stored into the field before it is range-checked, so a failed read still
        // leaves the out-of-range value in dwChestNum.
        ret = srcBuf.readUInt32(ref this.dwChestNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}

		if (dwChestNum > 5)
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        uint i0;
        // Fills only the first dwChestNum slots. The remaining slots keep whatever values they
        // held before this call.
        for( i0 = 0; i0< this.dwChestNum; i0 ++ )
        {

        ret = srcBuf.readUInt32(ref this.ChestItem[i0] );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}
        }

        ret = srcBuf.readUInt32(ref this.dwRewardKeyNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarScore1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarScore2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarScore3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarReward1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarReward2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarReward3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStar3SpecialNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStar3SpecialID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwDifficult );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwFighter );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwMonsterLv );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Same prefix and validation sequence for the 32-byte array, mirroring the pack side.
        uint szszMonsterIconSize = 0;
        {



        ret = srcBuf.readUInt32(ref szszMonsterIconSize );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        if (szszMonsterIconSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;	
        }
        }

        if ( (int)szszMonsterIconSize > szMonsterIcon.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
        }
        if (1 > szszMonsterIconSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szMonsterIcon, (int)szszMonsterIconSize);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
        if (szMonsterIcon[szszMonsterIconSize - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        int szszMonsterIconStrLen;
        szszMonsterIconStrLen = TdrTypeUtil.cstrlen(szMonsterIcon) + 1;

        if (szszMonsterIconSize != szszMonsterIconStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Final string of the record, checked the same way. A success here means the whole record
        // was consumed.
        uint szszStarAwardIconSize = 0;
        {



        ret = srcBuf.readUInt32(ref szszStarAwardIconSize );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
        }

        if (szszStarAwardIconSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;	
        }
        }

        if ( (int)szszStarAwardIconSize > szStarAwardIcon.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;	
        }
        if (1 > szszStarAwardIconSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref szStarAwardIcon, (int)szszStarAwardIconSize);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
        if (szStarAwardIcon[szszStarAwardIconSize - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        int szszStarAwardIconStrLen;
        szszStarAwardIconStrLen = TdrTypeUtil.cstrlen(szStarAwardIcon) + 1;

        if (szszStarAwardIconSize != szszStarAwardIconStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        return ret;
    }

    /// <summary>
    /// Byte-array entry point for load. It uses the same argument checks as unpack and also reports
    /// consumed bytes whether or not loading succeeded.
    /// </summary>
    public TdrError.ErrorType load(
	    ref byte[] buffer, int size,
        ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
        TdrError.ErrorType ret = load(ref srcBuf , cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }


    /// <summary>
    /// Reads a fixed-width layout that differs from pack's output. Strings have no length prefix
    /// and occupy their full 32 or 128 bytes, and ChestItem always takes all five slots. With
    /// 4-byte integers the record spans 440 bytes: 20 uint32 or int32 values plus 32 + 128 + 128 +
    /// 32 + 32 string bytes.
    /// </summary>
    public TdrError.ErrorType load(
	    ref TdrReadBuf srcBuf, uint cutVer)
    {
		// Endian handling is switched off on the read buffer before any field is read, so it
		// applies to every read in this method.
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

		

        ret = srcBuf.readUInt32(ref this.dwID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwMapID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Reads exactly the array length, with no terminator or embedded-zero checks of the kind
        // unpack performs.
        int szNameStrLen;
        szNameStrLen = (int)(32);
        ret = srcBuf.readCString(ref this.szName, szNameStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}



        int szDescStrLen;
        szDescStrLen = (int)(128);
        ret = srcBuf.readCString(ref this.szDesc, szDescStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}



        int szSceneStrLen;
        szSceneStrLen = (int)(128);
        ret = srcBuf.readCString(ref this.szScene, szSceneStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwConsumeHP );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readInt32(ref this.iFinTimeDaily );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Unlike unpack and visualize, load does not range-check this count. It only governs how
        // many slots pack and visualize use afterwards.
        ret = srcBuf.readUInt32(ref this.dwChestNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        uint i0;
        // Always reads five values regardless of dwChestNum, because the fixed layout stores every
        // slot.
        for( i0 = 0; i0< (uint)(5); i0 ++ )
        {

        ret = srcBuf.readUInt32(ref this.ChestItem[i0] );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}
        }

        ret = srcBuf.readUInt32(ref this.dwRewardKeyNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarScore1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarScore2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarScore3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarReward1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarReward2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStarReward3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStar3SpecialNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwStar3SpecialID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwDifficult );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwFighter );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        ret = srcBuf.readUInt32(ref this.dwMonsterLv );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // Both icon strings are read as fixed 32-byte blocks, with no length prefix and no
        // terminator or length checks.
        int szMonsterIconStrLen;
        szMonsterIconStrLen = (int)(32);
        ret = srcBuf.readCString(ref this.szMonsterIcon, szMonsterIconStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}



        int szStarAwardIconStrLen;
        szStarAwardIconStrLen = (int)(32);
        ret = srcBuf.readCString(ref this.szStarAwardIcon, szStarAwardIconStrLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}


        // ret is the result of the last string read, which is success whenever control gets here.
        return ret;
    }

    /// <summary>
    /// Text entry point: renders into a fresh TdrVisualBuf and returns its contents. buffer is
    /// assigned even on failure, so it then holds the text produced up to the failing field.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref String buffer , int indent , char separator)
    {

        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent , separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }


    /// <summary>
    /// Appends one labelled entry per field through TdrBufUtil, in the same order as pack. indent
    /// and separator are passed through to each printer unchanged.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf, int indent , char separator)
    {

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwID]" , "{0:d}", this.dwID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwMapID]" , "{0:d}", this.dwMapID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf , indent , separator , "[szName]" , this.szName );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf , indent , separator , "[szDesc]" , this.szDesc );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf , indent , separator , "[szScene]" , this.szScene );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwConsumeHP]" , "{0:d}", this.dwConsumeHP );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[iFinTimeDaily]" , "{0:d}", this.iFinTimeDaily );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwChestNum]" , "{0:d}", this.dwChestNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


		// The count check comes after the earlier fields and the count itself have been printed.
		// An out-of-range count therefore ends the output partway through.
		if (dwChestNum > 5)
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}        
        // printArray writes the array label and element count. The loop below then appends each
        // used slot as a space-prefixed decimal, and a separator closes the array line. Example: a
        // count of 2 with values 7 and 9 appends " 7 9" and then the separator.
        ret = TdrBufUtil.printArray(ref destBuf , indent , separator , "[ChestItem]" , this.dwChestNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;	
		}

        for (uint i0 = 0; i0 < this.dwChestNum; i0++)
        {
            ret = destBuf.sprintf(" {0:d}" ,  this.ChestItem[i0]);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
       }

       // The elements are written with raw sprintf calls, which do not end the line, so this line
       // ends it explicitly.
       ret = destBuf.sprintf("{0}", separator);
       if (ret != TdrError.ErrorType.TDR_NO_ERROR)
       {
           return ret;
       }



        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwRewardKeyNum]" , "{0:d}", this.dwRewardKeyNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStarScore1]" , "{0:d}", this.dwStarScore1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStarScore2]" , "{0:d}", this.dwStarScore2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStarScore3]" , "{0:d}", this.dwStarScore3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStarReward1]" , "{0:d}", this.dwStarReward1 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStarReward2]" , "{0:d}", this.dwStarReward2 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStarReward3]" , "{0:d}", this.dwStarReward3 );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStar3SpecialNum]" , "{0:d}", this.dwStar3SpecialNum );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwStar3SpecialID]" , "{0:d}", this.dwStar3SpecialID );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwDifficult]" , "{0:d}", this.dwDifficult );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwFighter]" , "{0:d}", this.dwFighter );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        ret = TdrBufUtil.printVariable(ref destBuf , indent , separator , "[dwMonsterLv]" , "{0:d}", this.dwMonsterLv );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf , indent , separator , "[szMonsterIcon]" , this.szMonsterIcon );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf , indent , separator , "[szStarAwardIcon]" , this.szStarAwardIcon );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Byte-array form of the size query. It checks only the buffer's length and the size argument
    /// before delegating. Its result is either the invalid-parameter error or whatever the inner
    /// overload returns.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
		byte[] buffer, int size, 
		ref uint sizeInfo)
    {

        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    /// <summary>
    /// This record defines no size field, so the query always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO
    /// and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf,
		ref uint sizeInfo ) 
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }


    public uint dwID;
    public uint dwMapID;
    /// <summary>
    /// Zero-terminated byte string in a 32-byte array. pack accepts at most 31 characters, and
    /// unpack accepts a prefixed size of 1 to 32 including the terminator.
    /// </summary>
    public byte[] szName;
    /// <summary>
    /// Zero-terminated byte string in a 128-byte array. The same terminator rules as szName apply,
    /// with a limit of 127 characters.
    /// </summary>
    public byte[] szDesc;
    public byte[] szScene;
    public uint dwConsumeHP;
    /// <summary>
    /// The only signed integer in the record. It is written and read with the Int32 calls rather
    /// than the UInt32 ones.
    /// </summary>
    public int iFinTimeDaily;
    /// <summary>
    /// Number of ChestItem slots in use. pack, unpack and visualize require it to be at most 5,
    /// while load reads it without a check.
    /// </summary>
    public uint dwChestNum;
    /// <summary>
    /// Fixed five-slot array. pack and unpack move only the first dwChestNum entries, while load
    /// always fills all five.
    /// </summary>
    public uint[] ChestItem;
    public uint dwRewardKeyNum;
    public uint dwStarScore1;
    public uint dwStarScore2;
    public uint dwStarScore3;
    public uint dwStarReward1;
    public uint dwStarReward2;
    public uint dwStarReward3;
    public uint dwStar3SpecialNum;
    public uint dwStar3SpecialID;
    public uint dwDifficult;
    public uint dwFighter;
    public uint dwMonsterLv;
    /// <summary>
    /// Both icon strings are 32-byte zero-terminated arrays following the same rules as szName.
    /// </summary>
    public byte[] szMonsterIcon;
    public byte[] szStarAwardIcon;
} // public class ResMapChapter

} // namespace AldeVex
