/*
 * Holds a fixed-capacity set of seven element lists (heroes, weapons, mounts, trinkets, pets,
 * endless items, fragments), each paired with a 32-bit count, plus one DT_PKG_INFO sub-record, and
 * converts it between objects, a binary buffer and a text dump through the tdr buffer classes. The
 * constructor allocates every slot, and construct() then resets the counts to zero and each slot
 * to its defaults. pack writes a 16-bit version, then for each list its count followed by only
 * that many elements, then the info record, and finally overwrites the version slot with the cut
 * version. unpack reads the same order back and checks each count against its capacity. load
 * instead reads every slot of every list whatever the counts say, and visualize prints the counts
 * and the counted elements.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	/// <summary>
	/// Capacities are fixed: 250 slots per list except the endless-item list with 20, and those
	/// literals are repeated in construct, pack, unpack, load and visualize. Any change to an array
	/// length must be made in all of them.
	/// </summary>
	public class DT_NEW_PLAYER_PKG : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills every slot with a fresh element so later calls can index any position up to
		/// capacity without a null check; the elements are only allocated here, and construct() is
		/// what sets their default values.
		/// </summary>
		public DT_NEW_PLAYER_PKG()
		{
			astHeroList = new DT_NEW_HERO[250];
			for( int i = 0; i < astHeroList.Length; ++i )
			{
				astHeroList[i] = new DT_NEW_HERO();
			}
 
			astWeaponList = new DT_NEW_WEAPON[250];
			for( int i = 0; i < astWeaponList.Length; ++i )
			{
				astWeaponList[i] = new DT_NEW_WEAPON();
			}
 
			astMountList = new DT_NEW_MOUNT[250];
			for( int i = 0; i < astMountList.Length; ++i )
			{
				astMountList[i] = new DT_NEW_MOUNT();
			}
 
			astTrinketList = new DT_NEW_TRINKET[250];
			for( int i = 0; i < astTrinketList.Length; ++i )
			{
				astTrinketList[i] = new DT_NEW_TRINKET();
			}
 
			astPetList = new DT_NEW_PET[250];
			for( int i = 0; i < astPetList.Length; ++i )
			{
				astPetList[i] = new DT_NEW_PET();
			}
 
			// The one list sized 20 rather than 250; its bound checks and load loop use 20 to
			// match.
			astEndlessItemList = new DT_ENDLESS_ITEM[20];
			for( int i = 0; i < astEndlessItemList.Length; ++i )
			{
				astEndlessItemList[i] = new DT_ENDLESS_ITEM();
			}
 
			astFraList = new DT_NEW_FRAGMENT[250];
			for( int i = 0; i < astFraList.Length; ++i )
			{
				astFraList[i] = new DT_NEW_FRAGMENT();
			}
 
			stPkgInfo = new DT_PKG_INFO();
		}
		
		/// <summary>
		/// Both constants are 1, so the only cut version accepted on read is 1 and any cut version
		/// passed to pack ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		/// <summary>
		/// On the wire this slot is finally overwritten by pack with the cut version, so after
		/// unpack or load it holds that cut version rather than the value it had before packing.
		/// </summary>
		public ushort	wVersion;
		/// <summary>
		/// Each count says how many leading slots of the matching array are in use; pack, unpack
		/// and visualize reject values above the capacity, so it must stay in 0..250 (0..20 for the
		/// endless items).
		/// </summary>
		public uint	dwPkgHeroNum;
		public DT_NEW_HERO[] astHeroList;
		public uint	dwPkgWeaponNum;
		public DT_NEW_WEAPON[] astWeaponList;
		public uint	dwPkgMountNum;
		public DT_NEW_MOUNT[] astMountList;
		public uint	dwPkgTrinketNum;
		public DT_NEW_TRINKET[] astTrinketList;
		public uint	dwPkgPetNum;
		public DT_NEW_PET[] astPetList;
		public uint	dwPkgEndlessItemNum;
		public DT_ENDLESS_ITEM[] astEndlessItemList;
		public uint	dwPkgFraNum;
		public DT_NEW_FRAGMENT[] astFraList;
		public DT_PKG_INFO	stPkgInfo;
	
		/// <summary>
		/// Resets the record to its default state: wVersion becomes 1 and every count becomes 0,
		/// and construct() is called on every slot of every list and then on stPkgInfo, in field
		/// order.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			wVersion = 1;
			dwPkgHeroNum = 0;

			for( int i = 0; i < 250; ++i )
			{
				// The first failing element stops the reset at once, leaving its later slots and
				// all later lists in whatever state they had before.
				ret = astHeroList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			dwPkgWeaponNum = 0;

			for( int i = 0; i < 250; ++i )
			{
				ret = astWeaponList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			dwPkgMountNum = 0;

			for( int i = 0; i < 250; ++i )
			{
				ret = astMountList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			dwPkgTrinketNum = 0;

			for( int i = 0; i < 250; ++i )
			{
				ret = astTrinketList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			dwPkgPetNum = 0;

			for( int i = 0; i < 250; ++i )
			{
				ret = astPetList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			dwPkgEndlessItemNum = 0;

			for( int i = 0; i < 20; ++i )
			{
				ret = astEndlessItemList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			dwPkgFraNum = 0;

			for( int i = 0; i < 250; ++i )
			{
				ret = astFraList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret; 
				}
			}
			// The last step, so ret here is either the info record's error or TDR_NO_ERROR from
			// all earlier steps.
			ret = stPkgInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret; 
			}

			return ret;
		}

		/// <summary>
		/// Wraps a raw byte array in a TdrWriteBuf limited to size bytes and packs into it.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size may be smaller than the array but not larger, and an empty array is rejected
			// before any writing.
			if( buffer==null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR==ret )
			{
				// buffer and usedSize are updated only on success; after a failure usedSize keeps
				// the caller's value even if some bytes were already written.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return ret;
		}
							

		/// <summary>
		/// Writes the record in field order: version, then count and counted elements for each
		/// list, then the info record, with every element packed using the same resolved cut
		/// version.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cut version of 0 means "current", and a value above the current one is clamped;
			// for example, cutVer 0 or 5 both become 1 here.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
	
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			} 
	
			// Remembers where this record starts so the version slot can be patched after the rest
			// is written.
			int beginPos = destBuf.getUsedSize();

			ret = destBuf.writeUInt16( wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			

		 
			// The count is written before it is bounds-checked, so an over-limit count returns an
			// error with the count already in the buffer.
			ret = destBuf.writeUInt32( dwPkgHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (dwPkgHeroNum > 250)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			// Only the first dwPkgHeroNum slots are written; for example, a count of 3 packs slots
			// 0, 1 and 2 and leaves the other 247 off the wire.
			for(int i = 0; i < dwPkgHeroNum; ++i)
			{
				ret = astHeroList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		 
			ret = destBuf.writeUInt32( dwPkgWeaponNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (dwPkgWeaponNum > 250)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for(int i = 0; i < dwPkgWeaponNum; ++i)
			{
				ret = astWeaponList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		 
			ret = destBuf.writeUInt32( dwPkgMountNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (dwPkgMountNum > 250)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for(int i = 0; i < dwPkgMountNum; ++i)
			{
				ret = astMountList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		 
			ret = destBuf.writeUInt32( dwPkgTrinketNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (dwPkgTrinketNum > 250)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for(int i = 0; i < dwPkgTrinketNum; ++i)
			{
				ret = astTrinketList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		 
			ret = destBuf.writeUInt32( dwPkgPetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (dwPkgPetNum > 250)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for(int i = 0; i < dwPkgPetNum; ++i)
			{
				ret = astPetList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		 
			ret = destBuf.writeUInt32( dwPkgEndlessItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			// The endless-item list is checked against its own capacity of 20, not 250.
			if (dwPkgEndlessItemNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for(int i = 0; i < dwPkgEndlessItemNum; ++i)
			{
				ret = astEndlessItemList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		 
			ret = destBuf.writeUInt32( dwPkgFraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (dwPkgFraNum > 250)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for(int i = 0; i < dwPkgFraNum; ++i)
			{
				ret = astFraList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}

		
			// The info record is always written, with no count in front of it, because it is a
			// single nested record rather than a list.
			ret = stPkgInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		

			// Rewrites the two bytes at beginPos with the cut version, so the header carries the
			// version the body was packed with; with wVersion 7 and cutVer 0, the header ends up
			// holding 1.
			ret = destBuf.writeUInt16((ushort)cutVer, beginPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Wraps the byte array in a TdrReadBuf and unpacks from it, reporting in usedSize how many
		/// bytes were consumed.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer==null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
			// Unlike the pack wrapper, usedSize is set even when unpacking fails, so it shows how
			// far reading got before the error.
			usedSize = hostBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads back the layout pack produces; the caller's cutVer is replaced by the version
		/// stored in the data, so the argument has no effect on decoding.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ushort netCutVer = 0;
			// Reads the header at the current position by explicit offset; the next read of
			// wVersion then consumes those same two bytes as the field.
			ret = srcBuf.readUInt16(ref netCutVer, srcBuf.getUsedSize());
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			// Only a stored version between BASEVERSION and CURRVERSION is accepted, which with
			// both at 1 means exactly 1.
			if (netCutVer < BASEVERSION || netCutVer > CURRVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}
	
			if (netCutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			} 
	
			// From here on every nested unpack uses the version found in the data.
			cutVer = netCutVer; 

		
			ret = srcBuf.readUInt16( ref wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				


		
			ret = srcBuf.readUInt32( ref dwPkgHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				// The count is checked before any element is read, so data claiming more than 250
				// heroes stops here without indexing past the array.
				if (dwPkgHeroNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				// Slots at or beyond the new count are not touched and keep whatever they held
				// before the call; call construct() first if they must be reset.
				for(int i = 0; i < dwPkgHeroNum; ++i)
				{
					ret = astHeroList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


		
			ret = srcBuf.readUInt32( ref dwPkgWeaponNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgWeaponNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgWeaponNum; ++i)
				{
					ret = astWeaponList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


		
			ret = srcBuf.readUInt32( ref dwPkgMountNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgMountNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgMountNum; ++i)
				{
					ret = astMountList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


		
			ret = srcBuf.readUInt32( ref dwPkgTrinketNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgTrinketNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgTrinketNum; ++i)
				{
					ret = astTrinketList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


		
			ret = srcBuf.readUInt32( ref dwPkgPetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgPetNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgPetNum; ++i)
				{
					ret = astPetList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


		
			ret = srcBuf.readUInt32( ref dwPkgEndlessItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				// The endless-item count is limited to 20, matching its array.
				if (dwPkgEndlessItemNum > 20)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgEndlessItemNum; ++i)
				{
					ret = astEndlessItemList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


		
			ret = srcBuf.readUInt32( ref dwPkgFraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgFraNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgFraNum; ++i)
				{
					ret = astFraList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			
		
			// The info record follows the last list directly, with no count before it.
			ret = stPkgInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				


			return ret;
		}

		/// <summary>
		/// Same buffer checks and usedSize reporting as the unpack wrapper, but decodes with the
		/// fixed-layout load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer==null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads a fixed-size layout: each count is read, but every slot of the list follows it
		/// whatever the count is, so the data must hold all 250 (or 20) elements per list.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Switches off the buffer's endian handling before any read, which affects how every
			// following multi-byte value is decoded; unpack does not do this.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ushort netCutVer = 0;
			ret = srcBuf.readUInt16(ref netCutVer, srcBuf.getUsedSize());
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			if (netCutVer < BASEVERSION || netCutVer > CURRVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}
	
			if (netCutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			} 
	
			cutVer = netCutVer; 

		
			ret = srcBuf.readUInt16( ref wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				


		
			ret = srcBuf.readUInt32( ref dwPkgHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				// Loops over the full capacity rather than dwPkgHeroNum, so the stored count is
				// kept only as data and does not limit how many elements are read.
				for(int i = 0; i < 250; ++i)
				{
					ret = astHeroList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = srcBuf.readUInt32( ref dwPkgWeaponNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				for(int i = 0; i < 250; ++i)
				{
					ret = astWeaponList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = srcBuf.readUInt32( ref dwPkgMountNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				for(int i = 0; i < 250; ++i)
				{
					ret = astMountList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = srcBuf.readUInt32( ref dwPkgTrinketNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				for(int i = 0; i < 250; ++i)
				{
					ret = astTrinketList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = srcBuf.readUInt32( ref dwPkgPetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				for(int i = 0; i < 250; ++i)
				{
					ret = astPetList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = srcBuf.readUInt32( ref dwPkgEndlessItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				// Reads all 20 endless-item slots, matching that array's capacity.
				for(int i = 0; i < 20; ++i)
				{
					ret = astEndlessItemList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = srcBuf.readUInt32( ref dwPkgFraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
      	
				for(int i = 0; i < 250; ++i)
				{
					ret = astFraList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
          		
				}

			
		
			ret = stPkgInfo.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				


			return ret;
		}

		/// <summary>
		/// Renders the record into a new TdrVisualBuf and hands back its text; buffer is assigned
		/// even if rendering stopped early with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints each field in field order, with each counted element preceded by an indexed
		/// heading and printed one level deeper than its parent.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgHeroNum]", "{0:d}", dwPkgHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				// The count is printed before it is checked, so an over-limit count appears in the
				// output and then ends the dump with an error.
				if (dwPkgHeroNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgHeroNum; ++i)
				{
					// A null slot is skipped with no heading; the constructor fills all slots, so
					// this only happens if a slot was replaced with null.
					if (null == astHeroList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					// A negative indent is passed down unchanged, while a non-negative one grows
					// by one per nesting level; for example, indent 0 prints list elements at
					// indent 1.
					if (0 > indent)
					{
						ret = astHeroList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astHeroList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgWeaponNum]", "{0:d}", dwPkgWeaponNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgWeaponNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgWeaponNum; ++i)
				{
					if (null == astWeaponList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWeaponList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					if (0 > indent)
					{
						ret = astWeaponList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astWeaponList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgMountNum]", "{0:d}", dwPkgMountNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgMountNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgMountNum; ++i)
				{
					if (null == astMountList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMountList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					if (0 > indent)
					{
						ret = astMountList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astMountList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgTrinketNum]", "{0:d}", dwPkgTrinketNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgTrinketNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgTrinketNum; ++i)
				{
					if (null == astTrinketList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTrinketList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					if (0 > indent)
					{
						ret = astTrinketList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astTrinketList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgPetNum]", "{0:d}", dwPkgPetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgPetNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgPetNum; ++i)
				{
					if (null == astPetList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPetList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					if (0 > indent)
					{
						ret = astPetList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astPetList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgEndlessItemNum]", "{0:d}", dwPkgEndlessItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgEndlessItemNum > 20)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgEndlessItemNum; ++i)
				{
					if (null == astEndlessItemList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEndlessItemList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					if (0 > indent)
					{
						ret = astEndlessItemList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astEndlessItemList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			


			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPkgFraNum]", "{0:d}", dwPkgFraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
				
				if (dwPkgFraNum > 250)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
	
				for(int i = 0; i < dwPkgFraNum; ++i)
				{
					if (null == astFraList[i])
					{
						continue;
					}
					
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFraList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
					if (0 > indent)
					{
						ret = astFraList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astFraList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				
				}

			
		
			// The info record gets a heading without an index, since it is a single nested record.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPkgInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if (0 > indent)
			{
				ret = stPkgInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPkgInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		
		/// <summary>
		/// Checks that the array is not empty and that size fits it, wraps it in a TdrReadBuf and
		/// delegates to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; this record
		/// has no size field to read from a buffer.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
		
	}
}
