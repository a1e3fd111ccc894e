/*
 * Holds a set of counters, two counted record arrays, two fixed byte arrays and two nested
 * structures, and serializes them with the TDR library. The constructor allocates fixed capacities
 * and construct resets values, recursing into the nested construct methods. pack writes a two-byte
 * version slot first and patches the cut version into it at the end, and unpack and load read that
 * slot to choose the version passed to nested records. pack and unpack handle only the counted
 * array entries, while load reads every slot of both arrays. Errors return at once, so later
 * fields stay as they were.
 */
namespace PKGMETA {
public class DT_MISC_INFO : tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Occupies the first two bytes on the wire. pack overwrites that slot with the cut version
	/// once everything else has been written.
	/// </summary>
	public ushort wVersion;
	/// <summary>
	/// Number of entries in astSendMailLastList that pack, unpack and visualize process. It must
	/// not exceed the capacity of 100.
	/// </summary>
	public uint dwSendMailCount;
	public DT_SEND_MAIL_INFO[] astSendMailLastList;
	public uint dwCurTitle;
	public uint dwHPPurchaseLastTime;
	public uint dwHPPurchaseTimes;
	/// <summary>
	/// Number of used entries in astLotteryBoxRecord, limited to the capacity of 10.
	/// </summary>
	public uint dwLotteryBoxCount;
	public DT_CHEST_RECORD[] astLotteryBoxRecord;
	/// <summary>
	/// A fixed-length array: all 10 bytes are always written and read, independent of any count,
	/// and the same holds for the 32 bytes of szLotteryPetRecord.
	/// </summary>
	public sbyte[] szSysUnlockRecord;
	public ulong ullTutorialRecordBmp;
	public byte bTutorialChRecord;
	public sbyte[] szLotteryPetRecord;
	public uint dwActivityLoginTime;
	public DT_TIME_SHOP_INFO stTimeShopInfo;
	public DT_CNT_SHOP_INFO stCntShopInfo;
	/// <summary>
	/// Allocates every array element and nested structure up front, so pack, unpack, load and
	/// construct can index any slot below capacity.
	/// </summary>
	public DT_MISC_INFO() {
		astSendMailLastList = new DT_SEND_MAIL_INFO[100];
		for (int i1=0; i1<100; ++i1) {
			astSendMailLastList[i1] = new DT_SEND_MAIL_INFO();
		}
		astLotteryBoxRecord = new DT_CHEST_RECORD[10];
		for (int i1=0; i1<10; ++i1) {
			astLotteryBoxRecord[i1] = new DT_CHEST_RECORD();
		}
		szSysUnlockRecord = new sbyte[10];
		szLotteryPetRecord = new sbyte[32];
		stTimeShopInfo = new DT_TIME_SHOP_INFO();
		stCntShopInfo = new DT_CNT_SHOP_INFO();
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Sets wVersion to 1 and zeroes the scalar fields and both counts, while the two sbyte
		// arrays keep their contents.
		wVersion = 1;
		dwSendMailCount = 0;
		// Every one of the 100 mail slots is reset, not just the counted ones, and the same holds
		// for the 10 chest slots below. The first failing nested construct aborts the rest.
		for (int i1 = 0; i1 < 100; ++i1) {
			error = astSendMailLastList[i1].construct();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}
		dwCurTitle = 0;
		dwHPPurchaseLastTime = 0;
		dwHPPurchaseTimes = 0;
		dwLotteryBoxCount = 0;
		for (int i1 = 0; i1 < 10; ++i1) {
			error = astLotteryBoxRecord[i1].construct();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}
		ullTutorialRecordBmp = 0;
		bTutorialChRecord = 0;
		dwActivityLoginTime = 0;
		error = stTimeShopInfo.construct();
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = stCntShopInfo.construct();
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		return error;
	}
	/// <summary>
	/// Checks the buffer arguments and packs into a TdrWriteBuf over the first size bytes. Only on
	/// success does it return the buffer and the byte count through the ref parameters.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == error) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or any value above CURRVERSION becomes CURRVERSION. The result is passed
		// to nested pack calls and stored at the front of the output.
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
		}
		// Records the offset of the version slot so the final positional write can fill it after
		// the body is written.
		int net_cut_size_pos = destBuf.getUsedSize();

		error = destBuf.writeUInt16(wVersion);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		// The count is written before it is checked, so a count of 101 leaves partial output
		// behind and returns TDR_ERR_REFER_SURPASS_COUNT.
		error = destBuf.writeUInt32(dwSendMailCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		if (100 < dwSendMailCount) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Only the first dwSendMailCount entries are packed. With a count of 3, entries 0 to 2 go
		// out and the other 97 are skipped.
		for (int i1 = 0; i1 < dwSendMailCount; ++i1) {
			error = astSendMailLastList[i1].pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

			// Four UInt32 fields follow the mail entries, 16 bytes including the lottery count,
			// which sizes the next loop.
			error = destBuf.writeUInt32(dwCurTitle);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeUInt32(dwHPPurchaseLastTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeUInt32(dwHPPurchaseTimes);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeUInt32(dwLotteryBoxCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		// Applies the same bound check as for mail, here against the 10 chest records, again after
		// the count is already written.
		if (10 < dwLotteryBoxCount) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i1 = 0; i1 < dwLotteryBoxCount; ++i1) {
			error = astLotteryBoxRecord[i1].pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

		// Both byte arrays are written in full. Together with the scalars, the fixed part of the
		// layout is 2+4+16+10+8+1+32+4 = 77 bytes, and the counted entries and the two shop
		// structures are added to that.
		for (int i1 = 0; i1 < 10; ++i1) {
			error = destBuf.writeInt8(szSysUnlockRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		}

			error = destBuf.writeUInt64(ullTutorialRecordBmp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = destBuf.writeUInt8(bTutorialChRecord);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		for (int i1 = 0; i1 < 32; ++i1) {
			error = destBuf.writeInt8(szLotteryPetRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		}

			error = destBuf.writeUInt32(dwActivityLoginTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			// Nested shop structures are packed with the same normalized cutVer, so their layout
			// follows the version stored at the front.
			error = stTimeShopInfo.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = stCntShopInfo.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			// Writes the cut version into the two bytes at net_cut_size_pos, the slot wVersion
			// went to, so whatever wVersion held is replaced on the wire. This runs last, after
			// every other write has succeeded.
			error = destBuf.writeUInt16((ushort)cutVer, net_cut_size_pos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		return error;
	}
	/// <summary>
	/// Applies the same argument checks as pack. usedSize reports the bytes consumed even when
	/// unpacking fails.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref destBuf, cutVer);
		usedSize = destBuf.getUsedSize();

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		ushort net_cut_size = 0;

		// Reads the version slot at the current offset through the positional overload before the
		// field reads begin.
		error = srcBuf.readUInt16(ref net_cut_size, srcBuf.getUsedSize());
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		// Only a stored version between BASEVERSION and CURRVERSION, currently just 1, is
		// accepted. A stored 0 or 2 gives TDR_ERR_NET_CUTVER_INVALID.
		if (BASEVERSION > net_cut_size || net_cut_size > CURRVERSION) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
		}

		if (BASEVERSION > net_cut_size) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
		}
		// The caller's cutVer is replaced by the version found in the data, and that version
		// drives every nested unpack.
		cutVer = net_cut_size;

		error = srcBuf.readUInt16(ref wVersion);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = srcBuf.readUInt32(ref dwSendMailCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		// The count is checked after it has been stored in the field, so on this error
		// dwSendMailCount keeps the out-of-range value.
		if (100 < dwSendMailCount) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Only the counted entries are read. Slots at and beyond the count keep their earlier
		// contents.
		for (int i1 = 0; i1 < dwSendMailCount; ++i1) {
			error = astSendMailLastList[i1].unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

			error = srcBuf.readUInt32(ref dwCurTitle);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt32(ref dwHPPurchaseLastTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt32(ref dwHPPurchaseTimes);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt32(ref dwLotteryBoxCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		// As with mail, a lottery count above 10 fails after being stored, and only the counted
		// chest records are read.
		if (10 < dwLotteryBoxCount) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i1 = 0; i1 < dwLotteryBoxCount; ++i1) {
			error = astLotteryBoxRecord[i1].unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

		// The fixed arrays and remaining scalars are read in exactly the order pack wrote them,
		// and any mismatch would shift every later field.
		for (int i1 = 0; i1 < 10; ++i1) {
			error = srcBuf.readInt8(ref szSysUnlockRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		}
			error = srcBuf.readUInt64(ref ullTutorialRecordBmp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt8(ref bTutorialChRecord);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		for (int i1 = 0; i1 < 32; ++i1) {
			error = srcBuf.readInt8(ref szLotteryPetRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		}
			error = srcBuf.readUInt32(ref dwActivityLoginTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			// Nested shop structures are unpacked with the version taken from the data.
			error = stTimeShopInfo.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = stCntShopInfo.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		return error;
	}
	/// <summary>
	/// Applies the same argument checks as unpack, and usedSize is set even on failure.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref destBuf, cutVer);
		usedSize = destBuf.getUsedSize();

		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		// Turns off the read buffer's endian handling before the version slot is read. The version
		// rules then match unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		ushort net_cut_size = 0;

		error = srcBuf.readUInt16(ref net_cut_size, srcBuf.getUsedSize());
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		if (BASEVERSION > net_cut_size || net_cut_size > CURRVERSION) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NET_CUTVER_INVALID;
		}

		if (BASEVERSION > net_cut_size) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_CONFILICT;
		}
		cutVer = net_cut_size;

		error = srcBuf.readUInt16(ref wVersion);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = srcBuf.readUInt32(ref dwSendMailCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		// Unlike unpack, load reads all 100 mail slots whatever dwSendMailCount says, and the
		// count is not checked against the capacity. The layout load expects therefore holds every
		// slot rather than just the counted ones.
		for (int i1 = 0; i1 < 100; ++i1) {
			error = astSendMailLastList[i1].load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}
			error = srcBuf.readUInt32(ref dwCurTitle);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt32(ref dwHPPurchaseLastTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt32(ref dwHPPurchaseTimes);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt32(ref dwLotteryBoxCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		// Likewise, all 10 chest records are read regardless of dwLotteryBoxCount.
		for (int i1 = 0; i1 < 10; ++i1) {
			error = astLotteryBoxRecord[i1].load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

		for (int i1 = 0; i1 < 10; ++i1) {
			error = srcBuf.readInt8(ref szSysUnlockRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		}
			error = srcBuf.readUInt64(ref ullTutorialRecordBmp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = srcBuf.readUInt8(ref bTutorialChRecord);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		for (int i1 = 0; i1 < 32; ++i1) {
			error = srcBuf.readInt8(ref szLotteryPetRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		}
			error = srcBuf.readUInt32(ref dwActivityLoginTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			// Nested shop structures are loaded with the version taken from the data.
			error = stTimeShopInfo.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

			error = stCntShopInfo.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}

		return error;
	}
	/// <summary>
	/// Builds a fresh TdrVisualBuf, fills it through the stream overload and returns its text even
	/// if an error stopped output partway.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVersion]", "{0:d}", wVersion);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendMailCount]", "{0:d}", dwSendMailCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		// A count above capacity stops output with TDR_ERR_REFER_SURPASS_COUNT after the count
		// line has been printed.
		if (100 < dwSendMailCount) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i1 = 0; i1 < dwSendMailCount; ++i1) {
			// Null slots are skipped without output and without an error.
			if (null == astSendMailLastList[i1]) {
				continue;
			}
			// Prints the array name with index i1 as a header for the nested entry that follows.
			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSendMailLastList]", i1, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
			// A negative indent is passed through unchanged, while a non-negative one is raised by
			// one so nested fields print a level deeper. For example, indent 2 gives nested lines
			// at 3.
			if (0 > indent) {
				error = astSendMailLastList[i1].visualize(ref destBuf, indent, separator);
			} else {
				error = astSendMailLastList[i1].visualize(ref destBuf, indent+1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurTitle]", "{0:d}", dwCurTitle);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHPPurchaseLastTime]", "{0:d}", dwHPPurchaseLastTime);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHPPurchaseTimes]", "{0:d}", dwHPPurchaseTimes);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLotteryBoxCount]", "{0:d}", dwLotteryBoxCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		// The lottery array gets the same capacity check, header and indent handling as the mail
		// array, with a limit of 10.
		if (10 < dwLotteryBoxCount) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i1 = 0; i1 < dwLotteryBoxCount; ++i1) {
			if (null == astLotteryBoxRecord[i1]) {
				continue;
			}
			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLotteryBoxRecord]", i1, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
			if (0 > indent) {
				error = astLotteryBoxRecord[i1].visualize(ref destBuf, indent, separator);
			} else {
				error = astLotteryBoxRecord[i1].visualize(ref destBuf, indent+1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}

		// Prints a header for the 10-byte array, then each byte as two hex digits with a 0x
		// prefix, then the separator. A byte of -1 shows as 0xff, because hex formatting of an
		// sbyte uses its 8-bit pattern.
		error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szSysUnlockRecord]", 10);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		for (int i1 = 0; i1 < 10; ++i1) {
			error = destBuf.sprintf("0x{0:x2}", szSysUnlockRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}
		error = destBuf.sprintf("{0}", separator);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTutorialRecordBmp]", "{0:d}", ullTutorialRecordBmp);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		// This single byte is shown in hex rather than decimal.
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTutorialChRecord]", "0x{0:x2}", bTutorialChRecord);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		// The 32-byte array is printed the same way: a header, 32 hex bytes, then the separator.
		error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szLotteryPetRecord]", 32);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		for (int i1 = 0; i1 < 32; ++i1) {
			error = destBuf.sprintf("0x{0:x2}", szLotteryPetRecord[i1]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
				return error;
			}
		}
		error = destBuf.sprintf("{0}", separator);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActivityLoginTime]", "{0:d}", dwActivityLoginTime);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		// Prints a header line for the nested structure before its own visualize adds its fields
		// at the deeper indent.
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTimeShopInfo]", true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		if (0 > indent) {
			error = stTimeShopInfo.visualize(ref destBuf, indent, separator);
		} else {
			error = stTimeShopInfo.visualize(ref destBuf, indent+1, separator);
		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCntShopInfo]", true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}
		if (0 > indent) {
			error = stCntShopInfo.visualize(ref destBuf, indent, separator);
		} else {
			error = stCntShopInfo.visualize(ref destBuf, indent+1, separator);
		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
			return error;
		}

		return error;
	}
	/// <summary>
	/// Checks the buffer arguments and defers to the stream overload, which reports
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(destBuf, ref sizeInfo);
		return error;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
