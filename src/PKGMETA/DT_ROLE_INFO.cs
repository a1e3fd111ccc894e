/*
 * Holds one role's saved state (experience, currencies, score, sign-in, monthly-diamond, prize and
 * roulette data) and converts it between objects, binary buffers and readable text using the tsf4g
 * TDR buffer types. pack writes the fields in a fixed order and finally stamps the cut version
 * over the first two bytes. unpack and load first check that stamped version, then read the fields
 * back in the same order. Each nested HPInfo and DT_ROULETTE_INFO is handled by its own method of
 * the same name, given the same cut version. Every method stops at the first non-success code and
 * returns it, leaving later fields untouched.
 */
namespace PKGMETA
{
	/// <summary>
	/// The field order in pack, unpack, load and visualize is the wire layout, so adding, removing
	/// or reordering a field means changing all four together or data written by one will be
	/// misread by another.
	/// </summary>
	public class DT_ROLE_INFO : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the nested objects and the six-slot controller array up front, because the
		/// pack, unpack and load methods dereference them without null checks; construct does not
		/// allocate them again.
		/// </summary>
		public DT_ROLE_INFO()
		{
			stHP = new HPInfo();
			RouControlerList = new uint[6];
			stGoldRouletteInfo = new DT_ROULETTE_INFO();
			stSilverRouletteInfo = new DT_ROULETTE_INFO();
			stBronzeRouletteInfo = new DT_ROULETTE_INFO();
		}

		/// <summary>
		/// Lowest cut version this type accepts; pack rejects a smaller one and unpack and load
		/// reject a stamped version below it.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Highest cut version; pack clamps larger or zero requests down to it and unpack and load
		/// reject anything stamped above it.
		/// </summary>
		public static readonly uint CURRVERSION = 2;

		/// <summary>
		/// Resets the object to defaults: every scalar becomes zero except wVersion, and each
		/// nested object resets itself through its own construct. If a nested construct fails, its
		/// error is returned at once and the fields after it keep their previous values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// wVersion starts at 1 rather than 0, though pack will later overwrite its slot in the
			// output with the cut version.
			wVersion = 1;
			dwExp = (uint)(0);
			dwDiamond = (uint)(0);
			dwGold = (uint)(0);
			dwScore = (uint)(0);
			// HPInfo is reset in field order, so a failure here leaves everything from
			// dwHealthyPowerGrade onward unchanged.
			ret = stHP.construct();
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			dwHealthyPowerGrade = (uint)(0);
			dwScoreBonusGrade = (uint)(0);
			dwHealthyPowerCutSpeedGrade = (uint)(0);
			dwLastSignedTime = (uint)(0);
			iContinuitySignedNum = (int)(0);
			iDailyAwardable = (int)(0);
			dwLastBuyMonthlyDiamondTime = (uint)(0);
			dwLastGetMonthlyDiamondTime = (uint)(0);
			wLastScoreRank = (ushort)(0);
			ullGetScoreRankTime = (ulong)(0);
			bGetScoreRankPrizeFlag = (byte)(0);
			wGoldPrizeNum = (ushort)(0);
			wSilverPrizeNum = (ushort)(0);
			wCopperPrizeNum = (ushort)(0);
			bCurLotteryType = (byte)(0);
			// Only the count is zeroed; the entries of RouControlerList keep whatever values they
			// held, but pack and unpack ignore entries at or beyond the count.
			bRouControlerNum = (byte)(0);
			ret = stGoldRouletteInfo.construct();
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stSilverRouletteInfo.construct();
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stBronzeRouletteInfo.construct();
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			bSetNickTimes = (byte)(0);
			bHasGetFirstRecharge = (byte)(0);
			bMonthlyDiamondType = (byte)(0);
			iQqSaveAmt = (int)(0);
			return ret;
		}

		/// <summary>
		/// Wraps a caller's byte array in a TdrWriteBuf limited to size bytes and packs into it. A
		/// null or empty array, or a size larger than the array, is refused before any write.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf,cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// On success buffer is reassigned from the writer and usedSize receives the byte
				// count written; on failure neither ref argument is changed, so callers must check
				// the return code before trusting usedSize.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}

		/// <summary>
		/// Serialises the fields in declaration order into destBuf starting at its current used
		/// position, so several records can be appended to one writer back to back.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Normalises the requested version: cutVer 0 becomes 2, cutVer 7 becomes 2, and cutVer
			// 1 or 2 is kept as given.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			if (CURRVERSION < cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}

			// Remembers where this record starts so the version slot can be rewritten after all
			// fields are out.
			int  beginPos = destBuf.getUsedSize();
			// Reserves two bytes at the record start; the value written here is replaced by cutVer
			// at the end of this method.
			ret = destBuf.writeUInt16(wVersion);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwExp);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwScore);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The nested HP data is written inline between dwScore and dwHealthyPowerGrade and
			// receives the already normalised cutVer.
			ret = stHP.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt32(dwHealthyPowerGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwScoreBonusGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwHealthyPowerCutSpeedGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwLastSignedTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iContinuitySignedNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iDailyAwardable);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwLastBuyMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwLastGetMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt16(wLastScoreRank);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt64(ullGetScoreRankTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bGetScoreRankPrizeFlag);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt16(wGoldPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt16(wSilverPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt16(wCopperPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bCurLotteryType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The count byte is written before it is checked, so a count above 6 fails only after
			// this byte is already in the buffer.
			ret = destBuf.writeUInt8(bRouControlerNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The array holds six slots, so a larger count would index past its end; the method
			// returns TDR_ERR_REFER_SURPASS_COUNT instead.
			if(6 < bRouControlerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the used prefix is written: a count of 3 emits three 4-byte values, 12 bytes,
			// and nothing for the other three slots, so the record length varies with the count.
			for(int i0=0; i0<bRouControlerNum; ++i0)
			{
				ret = destBuf.writeUInt32(RouControlerList[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}
			// The three roulette records follow the controller list in gold, silver, bronze order,
			// which unpack and load read back in the same order.
			ret = stGoldRouletteInfo.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stSilverRouletteInfo.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stBronzeRouletteInfo.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bSetNickTimes);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bHasGetFirstRecharge);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bMonthlyDiamondType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iQqSaveAmt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Overwrites the first two bytes of this record with cutVer as a 16-bit value; a
			// reader finds the cut version in the slot where wVersion was written.
			ret = destBuf.writeUInt16((ushort)cutVer, beginPos);
			return ret;
		}

		


		/// <summary>
		/// Wraps a byte array in a TdrReadBuf of size bytes and decodes one record from its start,
		/// after the same null, empty and size checks used by pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			
			// usedSize is set whether or not decoding succeeded, so on failure it reports how far
			// reading got rather than a full record length.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Decodes the variable-length layout produced by pack. The cutVer argument is not used for
		/// checking; the version stamped in the data decides what is accepted and is passed down to
		/// the nested objects.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			ushort cutVer_ = (ushort)(0);
			// Reads the leading 16-bit version by explicit offset at the current read position,
			// the slot pack filled with cutVer.
			ret = srcBuf.readUInt16(ref cutVer_, srcBuf.getUsedSize());
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
					
			// A stamped version outside 1 to 2 fails with TDR_ERR_NET_CUTVER_INVALID before any
			// field of this object changes.
			if (BASEVERSION > cutVer_ || CURRVERSION < cutVer_)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}

			if (BASEVERSION > cutVer_)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}

			// The version from the data replaces the argument, so nested objects decode with the
			// version the writer used.
			cutVer = cutVer_;
			// wVersion is filled from the same leading slot, so after a successful round trip it
			// equals the cut version pack used, not the value it held before packing.
			ret = srcBuf.readUInt16(ref wVersion);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwExp);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwScore);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// HPInfo decodes itself from the current position, so the reads that follow depend on
			// it consuming exactly what its pack wrote.
			ret = stHP.unpack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt32(ref dwHealthyPowerGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwScoreBonusGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwHealthyPowerCutSpeedGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwLastSignedTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iContinuitySignedNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iDailyAwardable);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwLastBuyMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwLastGetMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wLastScoreRank);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt64(ref ullGetScoreRankTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bGetScoreRankPrizeFlag);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wGoldPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wSilverPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wCopperPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bCurLotteryType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bRouControlerNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// A count above 6 in the data is refused rather than letting the loop index past the
			// six-slot array; fields read earlier keep their new values.
			if(6 < bRouControlerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Reads only the count's worth of entries; slots at or beyond the count keep their
			// previous contents.
			for(int i0=0; i0<bRouControlerNum; ++i0)
			{
				ret = srcBuf.readUInt32(ref RouControlerList[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}
			// Roulette records are read in the same gold, silver, bronze order that pack wrote
			// them.
			ret = stGoldRouletteInfo.unpack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stSilverRouletteInfo.unpack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stBronzeRouletteInfo.unpack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bSetNickTimes);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bHasGetFirstRecharge);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bMonthlyDiamondType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// iQqSaveAmt is the last field; once it is read the reader sits at the end of this
			// record, ready for whatever follows.
			ret = srcBuf.readInt32(ref iQqSaveAmt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			
			return ret;
		}




		/// <summary>
		/// Byte-array entry for load, with the same buffer checks as unpack; usedSize again reports
		/// the reader position even when loading fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads a fixed-size layout rather than the compact one from pack: endian conversion is
		/// turned off on the reader and the controller list always occupies all six slots.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Switches the reader away from byte-order conversion for everything that follows on
			// this reader, including the nested loads.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			ushort cutVer_ = (ushort)(0);
			ret = srcBuf.readUInt16(ref cutVer_, srcBuf.getUsedSize());
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
					
			// The leading version is checked exactly as in unpack: only values 1 to 2 are
			// accepted, and it then replaces the cutVer argument.
			if (BASEVERSION > cutVer_ || CURRVERSION < cutVer_)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
			}

			if (BASEVERSION > cutVer_)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
			}

			cutVer = cutVer_;
			ret = srcBuf.readUInt16(ref wVersion);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwExp);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwScore);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = stHP.load(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt32(ref dwHealthyPowerGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwScoreBonusGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwHealthyPowerCutSpeedGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwLastSignedTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iContinuitySignedNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iDailyAwardable);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwLastBuyMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwLastGetMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wLastScoreRank);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt64(ref ullGetScoreRankTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bGetScoreRankPrizeFlag);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wGoldPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wSilverPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref wCopperPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bCurLotteryType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bRouControlerNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// All six entries are read whatever bRouControlerNum says, a constant 24 bytes, so a
			// count of 2 still consumes six values; the count is not checked against 6 here.
			for(int i0=0; i0<6; ++i0)
			{
				ret = srcBuf.readUInt32(ref RouControlerList[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}
			// The nested records are read with their own load methods, keeping the fixed-layout
			// reading throughout.
			ret = stGoldRouletteInfo.load(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stSilverRouletteInfo.load(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stBronzeRouletteInfo.load(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bSetNickTimes);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bHasGetFirstRecharge);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bMonthlyDiamondType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iQqSaveAmt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
		
		/// <summary>
		/// Renders the object into a fresh TdrVisualBuf and returns its text through buffer; buffer
		/// is assigned even when rendering fails, holding the text produced up to the failure.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// Appends one labelled entry per field in wire order; indent and separator are passed
		/// through to TdrBufUtil, and nested objects print their own fields below a header line.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamond]", "{0:d}", dwDiamond);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGold]", "{0:d}", dwGold);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Prints just the label for the nested object, after which the object prints its own
			// fields.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHP]", true);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// A negative indent is passed to the nested object unchanged; otherwise the nested
			// fields are indented one level deeper than this object's.
			if (0 > indent)
			{
				ret = stHP.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stHP.visualize(ref destBuf, indent+1, separator);
			}

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHealthyPowerGrade]", "{0:d}", dwHealthyPowerGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreBonusGrade]", "{0:d}", dwScoreBonusGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHealthyPowerCutSpeedGrade]", "{0:d}", dwHealthyPowerCutSpeedGrade);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastSignedTime]", "{0:d}", dwLastSignedTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iContinuitySignedNum]", "{0:d}", iContinuitySignedNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyAwardable]", "{0:d}", iDailyAwardable);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastBuyMonthlyDiamondTime]", "{0:d}", dwLastBuyMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastGetMonthlyDiamondTime]", "{0:d}", dwLastGetMonthlyDiamondTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLastScoreRank]", "{0:d}", wLastScoreRank);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGetScoreRankTime]", "{0:d}", ullGetScoreRankTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGetScoreRankPrizeFlag]", "{0:d}", bGetScoreRankPrizeFlag);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGoldPrizeNum]", "{0:d}", wGoldPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSilverPrizeNum]", "{0:d}", wSilverPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCopperPrizeNum]", "{0:d}", wCopperPrizeNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Byte fields are printed as two-digit hexadecimal with a 0x prefix, so a value of 10
			// shows as 0x0a, while wider integers are printed in decimal.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurLotteryType]", "0x{0:x2}", bCurLotteryType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRouControlerNum]", "0x{0:x2}", bRouControlerNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The same six-slot limit as pack: a count above 6 stops rendering here, after the
			// preceding fields have already been appended.
			if(6 < bRouControlerNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Writes the array label with the count, then the loop appends each used entry as a
			// space followed by its decimal value on the same line.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[RouControlerList]", bRouControlerNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for(int i0=0; i0<bRouControlerNum; ++i0)
			{
				ret = destBuf.sprintf(" {0:d}", RouControlerList[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The separator closes the array line, since the per-entry sprintf calls add none.
			ret = destBuf.sprintf("{0}", separator);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGoldRouletteInfo]", true);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stGoldRouletteInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stGoldRouletteInfo.visualize(ref destBuf, indent+1, separator);
			}

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSilverRouletteInfo]", true);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stSilverRouletteInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stSilverRouletteInfo.visualize(ref destBuf, indent+1, separator);
			}

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBronzeRouletteInfo]", true);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stBronzeRouletteInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBronzeRouletteInfo.visualize(ref destBuf, indent+1, separator);
			}

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSetNickTimes]", "0x{0:x2}", bSetNickTimes);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasGetFirstRecharge]", "0x{0:x2}", bHasGetFirstRecharge);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMonthlyDiamondType]", "0x{0:x2}", bMonthlyDiamondType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQqSaveAmt]", "{0:d}", iQqSaveAmt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Applies the length checks to the array, wraps it in a reader and delegates; the result
		/// is always the code from the reader overload.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; callers
		/// cannot learn a record length from this type this way.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		
		/// <summary>
		/// Set to 1 by construct, but in packed data its slot carries the cut version, and unpack
		/// and load fill it from that slot.
		/// </summary>
		public ushort wVersion;

		public uint dwExp;

		public uint dwDiamond;

		public uint dwGold;

		public uint dwScore;

		/// <summary>
		/// Allocated by the constructor and shared by reference; it is serialised inline between
		/// dwScore and dwHealthyPowerGrade.
		/// </summary>
		public HPInfo stHP;

		public uint dwHealthyPowerGrade;

		public uint dwScoreBonusGrade;

		public uint dwHealthyPowerCutSpeedGrade;

		public uint dwLastSignedTime;

		public int iContinuitySignedNum;

		public int iDailyAwardable;

		public uint dwLastBuyMonthlyDiamondTime;

		public uint dwLastGetMonthlyDiamondTime;

		public ushort wLastScoreRank;

		public ulong ullGetScoreRankTime;

		public byte bGetScoreRankPrizeFlag;

		public ushort wGoldPrizeNum;

		public ushort wSilverPrizeNum;

		public ushort wCopperPrizeNum;

		public byte bCurLotteryType;

		/// <summary>
		/// Number of valid entries at the front of RouControlerList; pack, unpack and visualize
		/// refuse values above 6.
		/// </summary>
		public byte bRouControlerNum;

		/// <summary>
		/// Always six slots from the constructor; only the first bRouControlerNum are packed and
		/// unpacked, while load reads all six.
		/// </summary>
		public uint[] RouControlerList;

		/// <summary>
		/// The three roulette records are allocated once by the constructor and serialised after
		/// the controller list in gold, silver, bronze order.
		/// </summary>
		public DT_ROULETTE_INFO stGoldRouletteInfo;

		public DT_ROULETTE_INFO stSilverRouletteInfo;

		public DT_ROULETTE_INFO stBronzeRouletteInfo;

		public byte bSetNickTimes;

		public byte bHasGetFirstRecharge;

		public byte bMonthlyDiamondType;

		public int iQqSaveAmt;

	}
}
