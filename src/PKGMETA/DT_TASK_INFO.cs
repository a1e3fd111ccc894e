/*
 * Holds a fixed-layout set of task-progress data (record arrays, byte bitmaps, scalar counters and
 * two nested map records) and converts it to and from a flat byte stream with the tsf4g TDR read
 * and write buffers. The constructor allocates every array at the exact length that pack, unpack,
 * load and visualize loop over, so those lengths are part of the wire layout. pack writes the
 * fields in declaration order and then overwrites the leading two bytes with the cut version.
 * unpack and load read that version first, reject anything outside BASEVERSION through
 * CURRVERSION, and then read the fields in the same order. Each step returns the first non-success
 * TdrError code at once, so later fields are left unwritten or unread.
 */
namespace PKGMETA
{
	using System;
	using tsf4g_tdr_csharp;

	public class DT_TASK_INFO : tsf4g_csharp_interface
    {
		/// <summary>
		/// First field on the wire, but pack later overwrites its two-byte slot with the cut
		/// version, so the value stored there is that version. construct sets this field to 1.
		/// </summary>
		public UInt16 wVersion;
		/// <summary>
		/// Written and read as a single unsigned byte; construct resets it to 0.
		/// </summary>
		public byte bTaskLivenessRecord;
		/// <summary>
		/// Two bytes. The loops in pack, unpack, load and visualize use the constant 2, so a
		/// shorter array would throw and a longer one would be partly ignored.
		/// </summary>
		public sbyte[] szTaskLivenessGetBmp;
		/// <summary>
		/// 256 nested records, serialized back to back through each record's own pack, unpack or
		/// load. The constructor, construct and every serializer use the constant 256.
		/// </summary>
		public DT_TASK_RECORD[] astTaskAchieveRecord;
		/// <summary>
		/// 32 bytes hold 256 bits, the same count as the entries of astTaskAchieveRecord. This
		/// array and the next two follow the records on the wire in this order.
		/// </summary>
		public sbyte[] szTaskAchieveFinBmp;
		public sbyte[] szTaskAchieveGetBmp;
		public sbyte[] szTaskAchieveUptBmp;
		/// <summary>
		/// 128 nested records, followed directly on the wire by dwTaskDailyUptTime.
		/// </summary>
		public DT_TASK_RECORD[] astTaskDailyRecord;
		public UInt32 dwTaskDailyUptTime;
		/// <summary>
		/// 16 bytes hold 128 bits, the same count as the entries of astTaskDailyRecord.
		/// </summary>
		public sbyte[] szTaskDailyFinBmp;
		public sbyte[] szTaskDailyGetBmp;
		/// <summary>
		/// 128 records, laid out like the daily block and followed by dwTaskActivityUptTime and
		/// three 16-byte bitmaps.
		/// </summary>
		public DT_TASK_RECORD[] astTaskActivityRecord;
		public UInt32 dwTaskActivityUptTime;
		public sbyte[] szTaskActivityFinBmp;
		public sbyte[] szTaskActivityGetBmp;
		public sbyte[] szTaskActivityUptBmp;
		/// <summary>
		/// 256 records of the separate type DT_MIAN_TASK_RECORD, handled through that type's own
		/// construct, pack, unpack, load and visualize.
		/// </summary>
		public DT_MIAN_TASK_RECORD[] astTaskMainRecord;
		public sbyte[] szTaskMainGetRewardBmp;
		public sbyte[] szTaskMainFinBmp;
		/// <summary>
		/// Four-byte unsigned value written after the two 32-byte main-task bitmaps; construct
		/// resets it to 0.
		/// </summary>
		public UInt32 dwTaskMainCurTaskId;
		public sbyte[] szChallengeTitleFinBmp;
		public sbyte[] szChallengeTitleUptBmp;
		public UInt32 dwChallengeDailyUptTime;
		/// <summary>
		/// 128 unsigned 32-bit values, taking 512 bytes on the wire, which makes it the largest
		/// block of directly written data. Unlike the bitmaps, visualize prints these in decimal.
		/// </summary>
		public UInt32[] ChallengeDailyFinTime;
		public sbyte[] szChallengeDailyUptBmp;
		public UInt32 dwChallengeDailystar;
		/// <summary>
		/// This array and the next three are 4 bytes each, 16 bytes in total, and are the last
		/// plain fields before the two map records.
		/// </summary>
		public sbyte[] szTutorialFinBmp;
		public sbyte[] szTutorialGetBmp;
		public sbyte[] szTutorialUptBmp;
		public sbyte[] szNewTutorialFinBmp;
		/// <summary>
		/// The _N record is written before the _H record. pack, unpack, load and visualize all keep
		/// that order, and the order is part of the layout.
		/// </summary>
		public DT_MAP_TASK_INFO stMapTaskInfo_N;
		public DT_MAP_TASK_INFO stMapTaskInfo_H;

	    /// <summary>
	    /// Allocates every array at its wire length and fills each record array with fresh
	    /// instances, so no element is null when the serializers index it. It does not call
	    /// construct, so wVersion starts at 0 rather than 1.
	    /// </summary>
	    public DT_TASK_INFO()
		{
			szTaskLivenessGetBmp = new sbyte[2];
			astTaskAchieveRecord = new DT_TASK_RECORD[256];
			// Each slot needs an instance because pack, unpack and load call methods on the
			// elements directly, and a null slot would throw there.
			for( int i = 0; i < 256; i++ )
			{
				astTaskAchieveRecord[i] = new DT_TASK_RECORD();
			}
			szTaskAchieveFinBmp = new sbyte[32];
			szTaskAchieveGetBmp = new sbyte[32];
			szTaskAchieveUptBmp = new sbyte[32];
			astTaskDailyRecord = new DT_TASK_RECORD[128];
			for( int i = 0; i < 128; i++ )
			{
				astTaskDailyRecord[i] = new DT_TASK_RECORD();
			}
			szTaskDailyFinBmp = new sbyte[16];
			szTaskDailyGetBmp = new sbyte[16];
			astTaskActivityRecord = new DT_TASK_RECORD[128];
			for( int i = 0; i < 128; i++ )
			{
				astTaskActivityRecord[i] = new DT_TASK_RECORD();
			}
			szTaskActivityFinBmp = new sbyte[16];
			szTaskActivityGetBmp = new sbyte[16];
			szTaskActivityUptBmp = new sbyte[16];
			astTaskMainRecord = new DT_MIAN_TASK_RECORD[256];
			for( int i = 0; i < 256; i++ )
			{
				astTaskMainRecord[i] = new DT_MIAN_TASK_RECORD();
			}
			szTaskMainGetRewardBmp = new sbyte[32];
			szTaskMainFinBmp = new sbyte[32];
			szChallengeTitleFinBmp = new sbyte[16];
			szChallengeTitleUptBmp = new sbyte[16];
			ChallengeDailyFinTime = new UInt32[128];
			szChallengeDailyUptBmp = new sbyte[16];
			szTutorialFinBmp = new sbyte[4];
			szTutorialGetBmp = new sbyte[4];
			szTutorialUptBmp = new sbyte[4];
			szNewTutorialFinBmp = new sbyte[4];
			stMapTaskInfo_N = new DT_MAP_TASK_INFO();
			stMapTaskInfo_H = new DT_MAP_TASK_INFO();
		}


    	/// <summary>
    	/// BASEVERSION and CURRVERSION are both 1, so 1 is the only cut version pack writes and the
    	/// only one unpack and load accept.
    	/// </summary>
    	public static readonly UInt32 BASEVERSION = 1;

    	public static readonly UInt32 CURRVERSION = 1;

		/// <summary>
		/// Resets the scalar fields and calls construct on every nested record, stopping at the
		/// first failure. It relies on the constructor having created the arrays. The sbyte bitmaps
		/// and ChallengeDailyFinTime are not touched, so they keep whatever values they already
		/// held.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			wVersion = 1;
			bTaskLivenessRecord = 0;
			for( int i = 0; i < 256; i++ )
			{
				iRet = astTaskAchieveRecord[i].construct();
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			for( int i = 0; i < 128; i++ )
			{
				iRet = astTaskDailyRecord[i].construct();
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			dwTaskDailyUptTime = 0;
			for( int i = 0; i < 128; i++ )
			{
				iRet = astTaskActivityRecord[i].construct();
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			dwTaskActivityUptTime = 0;
			for( int i = 0; i < 256; i++ )
			{
				iRet = astTaskMainRecord[i].construct();
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			dwTaskMainCurTaskId = 0;
			dwChallengeDailyUptTime = 0;
			dwChallengeDailystar = 0;
			iRet = stMapTaskInfo_N.construct();
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = stMapTaskInfo_H.construct();
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the raw array, wraps its first size bytes in a TdrWriteBuf and delegates to the
		/// buffer overload. The directly written fields alone take 841 bytes: wVersion 2,
		/// bTaskLivenessRecord 1, szTaskLivenessGetBmp 2, five 32-byte bitmaps 160, eight 16-byte
		/// bitmaps 128, four 4-byte bitmaps 16, five UInt32 fields 20, and ChallengeDailyFinTime
		/// 512. The nested records add their own bytes on top of that.
		/// </summary>
		public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
		{
			// A null or empty array, or a size larger than the array, is rejected before anything
			// is written.
			if( null == buffer || buffer.GetLength(0) == 0
				 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.pack(ref writeBuf, cutVer);

			if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				// The caller's array reference and usedSize change only on success; after a
				// failure both keep the values the caller passed in.
				buffer = writeBuf.getBeginPtr();
				usedSize = writeBuf.getUsedSize();
			}

			return iRet;
		}
		
		/// <summary>
		/// Writes every field in declaration order and then goes back to netSizePos to store the
		/// cut version. Any write error returns at once and skips that final overwrite, which
		/// leaves the buffer partly filled.
		/// </summary>
		public  TdrError.ErrorType pack( ref TdrWriteBuf destBuf , UInt32 cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalizes the requested version so that 0, or anything above CURRVERSION, becomes
			// CURRVERSION. With both constants at 1, cutVer 0 becomes 1, 5 becomes 1, and 1 stays
			// 1.
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// Rejects a normalized version below BASEVERSION with TDR_ERR_CUTVER_TOO_SMALL.
			if(  BASEVERSION  > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			if(  BASEVERSION  > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}
			// Remembers where this record starts, because the two bytes written next for wVersion
			// are replaced with the cut version at the end.
			int netSizePos = destBuf.getUsedSize();
			iRet = destBuf.writeUInt16( this.wVersion );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( this.bTaskLivenessRecord );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 2; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskLivenessGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 256; i++ )
			{
				// Every nested record receives the same normalized cutVer, so the whole tree is
				// written for one version.
				iRet = this.astTaskAchieveRecord[i].pack( ref destBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			// Byte arrays are written one element at a time with writeInt8. A failure partway
			// through leaves part of the array in the buffer.
			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskAchieveFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskAchieveGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskAchieveUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = this.astTaskDailyRecord[i].pack( ref destBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32( this.dwTaskDailyUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskDailyFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskDailyGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = this.astTaskActivityRecord[i].pack( ref destBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32( this.dwTaskActivityUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskActivityFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskActivityGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskActivityUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 256; i++ )
			{
				iRet = this.astTaskMainRecord[i].pack( ref destBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskMainGetRewardBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.writeInt8( this.szTaskMainFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32( this.dwTaskMainCurTaskId );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szChallengeTitleFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szChallengeTitleUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32( this.dwChallengeDailyUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			// Each of the 128 values takes four bytes through writeUInt32, which is 512 bytes in
			// total.
			for( int i = 0; i < 128; i++ )
			{
				iRet = destBuf.writeUInt32( this.ChallengeDailyFinTime[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.writeInt8( this.szChallengeDailyUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32( this.dwChallengeDailystar );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.writeInt8( this.szTutorialFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.writeInt8( this.szTutorialGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.writeInt8( this.szTutorialUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.writeInt8( this.szNewTutorialFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			// The map records come last, after the tutorial bitmaps, and use the same cutVer as
			// everything else.
			iRet = this.stMapTaskInfo_N.pack( ref destBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = this.stMapTaskInfo_H.pack( ref destBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			// Overwrites the wVersion slot at netSizePos with the cut version, cast to UInt16.
			// Because cutVer was limited to CURRVERSION above, the value is 1 and the cast loses
			// nothing.
			iRet = destBuf.writeUInt16( (UInt16)cutVer, netSizePos );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Applies the same checks as the pack wrapper and then reads from the first size bytes.
		/// usedSize is set even when reading fails, so it shows how many bytes were consumed before
		/// the error.
		/// </summary>
		public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 
				|| size >  buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.unpack(ref readBuf, cutVer);

			usedSize = readBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// The cutVer argument is replaced by the version found in the data, and that version is
		/// passed to every nested unpack. Fields are read in exactly pack's order. On failure the
		/// method returns at once: fields already read keep their new values, and the rest keep
		/// their previous ones.
		/// </summary>
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			UInt16 cutVerOnWire = 0;
			// Reads the two-byte version at the current offset, which is the slot pack filled
			// last.
			iRet = srcBuf.readUInt16( ref cutVerOnWire, srcBuf.getUsedSize());
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Accepts only BASEVERSION through CURRVERSION. With both at 1, a stored value of 0 or
			// 2 returns TDR_ERR_NET_CUTVER_INVALID and nothing else is read.
			if (BASEVERSION > cutVerOnWire 
				|| cutVerOnWire > CURRVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}
			
			if ( BASEVERSION > cutVerOnWire )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}
			
			// From here on, the stored version replaces whatever the caller passed.
			cutVer = cutVerOnWire;
			

			// wVersion is read from the slot that pack overwrote with the cut version.
			iRet = srcBuf.readUInt16( ref this.wVersion );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref this.bTaskLivenessRecord );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 2; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskLivenessGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 256; i++ )
			{
				// Each nested record consumes its own bytes, so the sizes of these records decide
				// where szTaskAchieveFinBmp starts.
				iRet = this.astTaskAchieveRecord[i].unpack( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskAchieveFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskAchieveGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskAchieveUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = this.astTaskDailyRecord[i].unpack( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwTaskDailyUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskDailyFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskDailyGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = this.astTaskActivityRecord[i].unpack( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwTaskActivityUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskActivityFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskActivityGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskActivityUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 256; i++ )
			{
				iRet = this.astTaskMainRecord[i].unpack( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskMainGetRewardBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskMainFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwTaskMainCurTaskId );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szChallengeTitleFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szChallengeTitleUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwChallengeDailyUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 128; i++ )
			{
				// Fills the 128 entries in order, four bytes each, matching the writeUInt32 loop
				// in pack.
				iRet = srcBuf.readUInt32( ref this.ChallengeDailyFinTime[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szChallengeDailyUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwChallengeDailystar );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTutorialFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTutorialGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTutorialUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szNewTutorialFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			// The _N record is read before the _H record, matching the order pack writes them in.
			iRet = this.stMapTaskInfo_N.unpack( ref srcBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = this.stMapTaskInfo_H.unpack( ref srcBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Same shape as the unpack wrapper, but it delegates to load. usedSize is reported even
		/// after a failure.
		/// </summary>
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 
				|| size >  buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.load(ref readBuf, cutVer);

			usedSize = readBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Mirrors unpack field for field. It differs in two ways: it calls disableEndian on the
		/// reader first, and it uses load rather than unpack on the nested records.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Called before any read, so it affects every value read below, the leading version
			// included.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			UInt16 cutVerOnWire = 0;
			iRet = srcBuf.readUInt16( ref cutVerOnWire, srcBuf.getUsedSize());
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (BASEVERSION > cutVerOnWire 
				|| cutVerOnWire > CURRVERSION)
			{
				// The same version rule as in unpack applies: with both constants at 1, only a
				// stored 1 passes.
				return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}
			
			if ( BASEVERSION > cutVerOnWire )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}
			
			cutVer = cutVerOnWire;
			

			iRet = srcBuf.readUInt16( ref this.wVersion );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8( ref this.bTaskLivenessRecord );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 2; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskLivenessGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 256; i++ )
			{
				// Nested records also go through load, which keeps the whole tree on the same
				// reading path as this method.
				iRet = this.astTaskAchieveRecord[i].load( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskAchieveFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskAchieveGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskAchieveUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = this.astTaskDailyRecord[i].load( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwTaskDailyUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskDailyFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskDailyGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = this.astTaskActivityRecord[i].load( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwTaskActivityUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskActivityFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskActivityGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskActivityUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 256; i++ )
			{
				iRet = this.astTaskMainRecord[i].load( ref srcBuf, cutVer );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskMainGetRewardBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 32; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTaskMainFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwTaskMainCurTaskId );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szChallengeTitleFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szChallengeTitleUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwChallengeDailyUptTime );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 128; i++ )
			{
				iRet = srcBuf.readUInt32( ref this.ChallengeDailyFinTime[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 16; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szChallengeDailyUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32( ref this.dwChallengeDailystar );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTutorialFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTutorialGetBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szTutorialUptBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			for( int i = 0; i < 4; i++ )
			{
				iRet = srcBuf.readInt8( ref this.szNewTutorialFinBmp[i] );
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = this.stMapTaskInfo_N.load( ref srcBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = this.stMapTaskInfo_H.load( ref srcBuf, cutVer );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Renders into a fresh TdrVisualBuf and returns its text through buffer even when
		/// rendering stopped partway, so a failed call still yields the text produced so far.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tmpVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref tmpVisualBuf, indent, separator);
			buffer = tmpVisualBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		/// Prints the fields in pack's order. Scalars go through printVariable. Byte arrays get a
		/// printArray header, then their elements, then the separator. Each nested record gets a
		/// header line and is then rendered by its own visualize.
		/// </summary>
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Unsigned counters use {0:d} and print in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", this.wVersion);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			// Single bytes print as two hex digits after 0x, so 5 appears as 0x05.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTaskLivenessRecord]", "0x{0:x2}", this.bTaskLivenessRecord);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskLivenessGetBmp]", 2);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 2; i++ )
			{
				// sbyte values format at their own width, so -1 prints as 0xff. Elements are
				// written back to back with no spacing, so the bytes 1 and 2 appear as 0x010x02.
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskLivenessGetBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			// The element loop writes no separator of its own, so this call ends the array's line.
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 256; i++ )
			{
				// Skips null slots. The constructor fills every slot, so this applies only if a
				// caller has put null into the array.
				if (null == this.astTaskAchieveRecord[i])
				{
					continue;
				}

				// Writes the array name with index i as a header before that element's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaskAchieveRecord]", i, true);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}

				// A negative indent is passed through unchanged, while a non-negative one is
				// increased by one for children. So indent 0 renders these records at 1, and -1
				// stays -1 all the way down.
				if (0 > indent)
				{
					iRet = this.astTaskAchieveRecord[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astTaskAchieveRecord[i].visualize(ref destBuf, indent + 1, separator);
				}

				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskAchieveFinBmp]", 32);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskAchieveFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskAchieveGetBmp]", 32);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskAchieveGetBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskAchieveUptBmp]", 32);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskAchieveUptBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 128; i++ )
			{
				if (null == this.astTaskDailyRecord[i])
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaskDailyRecord]", i, true);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = this.astTaskDailyRecord[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astTaskDailyRecord[i].visualize(ref destBuf, indent + 1, separator);
				}

				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskDailyUptTime]", "{0:d}", this.dwTaskDailyUptTime);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskDailyFinBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskDailyFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskDailyGetBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskDailyGetBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 128; i++ )
			{
				if (null == this.astTaskActivityRecord[i])
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaskActivityRecord]", i, true);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = this.astTaskActivityRecord[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astTaskActivityRecord[i].visualize(ref destBuf, indent + 1, separator);
				}

				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskActivityUptTime]", "{0:d}", this.dwTaskActivityUptTime);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskActivityFinBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskActivityFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskActivityGetBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskActivityGetBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskActivityUptBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskActivityUptBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			for( int i = 0; i < 256; i++ )
			{
				if (null == this.astTaskMainRecord[i])
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaskMainRecord]", i, true);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = this.astTaskMainRecord[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astTaskMainRecord[i].visualize(ref destBuf, indent + 1, separator);
				}

				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskMainGetRewardBmp]", 32);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskMainGetRewardBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTaskMainFinBmp]", 32);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 32; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTaskMainFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskMainCurTaskId]", "{0:d}", this.dwTaskMainCurTaskId);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szChallengeTitleFinBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szChallengeTitleFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szChallengeTitleUptBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szChallengeTitleUptBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChallengeDailyUptTime]", "{0:d}", this.dwChallengeDailyUptTime);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			// printArray receives the element count 128, the same constant the pack and unpack
			// loops use.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ChallengeDailyFinTime]", 128);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 128; i++ )
			{
				// These UInt32 values print in decimal, each preceded by a space, unlike the hex
				// formatting of the bitmaps.
				iRet = destBuf.sprintf(" {0:d}", this.ChallengeDailyFinTime[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szChallengeDailyUptBmp]", 16);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 16; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szChallengeDailyUptBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChallengeDailystar]", "{0:d}", this.dwChallengeDailystar);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTutorialFinBmp]", 4);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTutorialFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTutorialGetBmp]", 4);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTutorialGetBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTutorialUptBmp]", 4);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szTutorialUptBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szNewTutorialFinBmp]", 4);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			for( int i = 0; i < 4; i++ )
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szNewTutorialFinBmp[i]);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			// Map records are headed by their name only, with no index, followed by their own
			// fields one level deeper.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapTaskInfo_N]" , true);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			if (0 > indent)
			{
				iRet = this.stMapTaskInfo_N.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stMapTaskInfo_N.visualize(ref destBuf, indent + 1 , separator);
			}

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapTaskInfo_H]" , true);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			if (0 > indent)
			{
				iRet = this.stMapTaskInfo_H.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stMapTaskInfo_H.visualize(ref destBuf, indent + 1 , separator);
			}

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the array and size and wraps the data in a reader, but the overload it calls
		/// never reads the data. Callers therefore get either TDR_ERR_INVALID_BUFFER_PARAMETER or
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is not changed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 
				|| size >  buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

	    /// <summary>
	    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, without reading srcBuf or writing
	    /// sizeInfo.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
    }
}
