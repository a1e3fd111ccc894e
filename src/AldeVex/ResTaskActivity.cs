/*
 * Holds one task-activity record and converts it between object form and byte buffers using the
 * tsf4g TDR reader and writer types. pack and unpack share one layout. Each number is written in
 * field order. Each string is a 4-byte length, then its bytes, then a terminating zero. Each list
 * is its count followed by only that many entries. load reads a different, fixed-width layout in
 * which every string fills its whole array and every list fills all its slots, with no length
 * prefixes. visualize renders the fields as labelled text. Each byte[]-taking method is a thin
 * wrapper that builds the buffer object and calls its partner overload. Every step returns a
 * TdrError code and stops at the first failure, leaving whatever was already read or written as it
 * is.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	/// <summary>
	/// The fields are declared in the same order that pack, unpack, load and visualize walk them,
	/// so adding or moving a field means changing all four in step.
	/// </summary>
	public class ResTaskActivity : tsf4g_csharp_interface
	{
		public uint dwID;
		public uint dwTaskType;
		public uint dwActivityTypeID;
		public uint dwActivityGroupID;
		/// <summary>
		/// Strings are kept as zero-terminated byte arrays whose sizes are fixed by the
		/// constructor. pack accepts at most capacity minus one bytes before the terminator, so
		/// szName holds up to 31 characters.
		/// </summary>
		public byte[] szName;
		public byte[] szIcon;
		public byte[] szDesc;
		public byte bSwitch;
		public byte[] szStartDate;
		public byte[] szEndDate;
		public byte[] szStartTime;
		public byte[] szEndTime;
		public uint dwIsSingle;
		public uint dwIsNeedItem;
		public uint dwItemType;
		public uint dwItemId;
		/// <summary>
		/// Number of ParamList entries in use. pack, unpack and visualize reject values above 2,
		/// and only that many entries are written, read or printed by them.
		/// </summary>
		public uint dwParamNum;
		public uint[] ParamList;
		public byte[] szRewardDesc;
		/// <summary>
		/// Number of ChestIdList entries in use, limited to 5 in the same way as dwParamNum.
		/// </summary>
		public uint dwChestNum;
		public uint[] ChestIdList;

		/// <summary>
		/// Allocates every array at the capacity the serializers assume: 32 bytes for the name,
		/// dates and times, 128 for the icon and the two descriptions, 2 parameters and 5 chest
		/// ids. unpack checks incoming lengths against these arrays, and pack and load use matching
		/// literals, so a resized array needs those literals changed with it.
		/// </summary>
		public ResTaskActivity()
		{
			this.szName = new byte[32];
			this.szIcon = new byte[128];
			this.szDesc = new byte[128];
			this.szStartDate = new byte[32];
			this.szEndDate = new byte[32];
			this.szStartTime = new byte[32];
			this.szEndTime = new byte[32];
			this.ParamList = new uint[2];
			this.szRewardDesc = new byte[128];
			this.ChestIdList = new uint[5];
		}

		/// <summary>
		/// With both versions at 1, any cutVer normalises to 1, which passes the BASEVERSION check,
		/// and no field below is conditional on the version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Performs no initialisation and always reports success; the fields keep whatever the
		/// constructor or earlier calls left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a bad raw array, then builds a TdrWriteBuf from buffer and size and delegates to
		/// the overload below.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// An empty array is refused as well as null, and size may be smaller than the array
			// but never larger.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are replaced only on success, taking the writer's start
				// array and its used byte count; on any error the caller's values are left as they
				// were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the record in field order into destBuf. With every string empty and both counts
		/// zero the output is 81 bytes: 16 for the first four numbers, 5 for each of the eight
		/// strings (length slot plus terminator), 1 for bSwitch, 20 for the five numbers before
		/// ParamList, and 4 for dwChestNum.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one newer than this class knows, is treated as the current
			// version; cutVer is not consulted again while writing.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The first four identifiers go out as consecutive 4-byte values with nothing between
			// them.
			iRet = destBuf.writeUInt32(this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwTaskType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwActivityTypeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwActivityGroupID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Records where the 4-byte length slot starts and reserves it, because the string's
			// encoded length is only known after its bytes are written; the slot is patched
			// afterwards at this offset.
			uint iCurVarSizeOff0 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Start of the string payload, used below to measure how many bytes were written for
			// it.
			int iCurCalcedVarSize0 = destBuf.getUsedSize();
			int szNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
			// The limit is capacity minus one so the appended terminator still fits the 32-byte
			// array on the reading side; a 32-character name is rejected here rather than
			// truncated.
			if (szNameLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szName, szNameLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Appends the terminating zero separately, because writeCString is given only the
			// length that cstrlen reported.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Payload size including the terminator, written back into the reserved slot. For
			// szName "abc" this is 3 + 1 = 4, which unpack later requires to equal cstrlen of the
			// read bytes plus one.
			int iRefedLenValue_0 = destBuf.getUsedSize() - iCurCalcedVarSize0;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_0, (int)iCurVarSizeOff0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint iCurVarSizeOff2 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize2 = destBuf.getUsedSize();
			int szIconLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon);
			if (szIconLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szIcon, szIconLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_2 = destBuf.getUsedSize() - iCurCalcedVarSize2;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_2, (int)iCurVarSizeOff2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint iCurVarSizeOff4 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize4 = destBuf.getUsedSize();
			int szDescLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc);
			if (szDescLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szDesc, szDescLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_4 = destBuf.getUsedSize() - iCurCalcedVarSize4;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_4, (int)iCurVarSizeOff4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// bSwitch is a single byte with no length prefix, placed between szDesc and
			// szStartDate.
			iRet = destBuf.writeUInt8(this.bSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint iCurVarSizeOff6 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize6 = destBuf.getUsedSize();
			int szStartDateLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartDate);
			if (szStartDateLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szStartDate, szStartDateLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_6 = destBuf.getUsedSize() - iCurCalcedVarSize6;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_6, (int)iCurVarSizeOff6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint iCurVarSizeOff8 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize8 = destBuf.getUsedSize();
			int szEndDateLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndDate);
			if (szEndDateLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szEndDate, szEndDateLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_8 = destBuf.getUsedSize() - iCurCalcedVarSize8;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_8, (int)iCurVarSizeOff8);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint iCurVarSizeOff10 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize10 = destBuf.getUsedSize();
			int szStartTimeLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartTime);
			if (szStartTimeLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szStartTime, szStartTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_10 = destBuf.getUsedSize() - iCurCalcedVarSize10;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_10, (int)iCurVarSizeOff10);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint iCurVarSizeOff12 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize12 = destBuf.getUsedSize();
			int szEndTimeLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndTime);
			if (szEndTimeLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szEndTime, szEndTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_12 = destBuf.getUsedSize() - iCurCalcedVarSize12;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_12, (int)iCurVarSizeOff12);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// These four numbers and dwParamNum follow the last time string directly, 20 bytes in
			// all.
			iRet = destBuf.writeUInt32(this.dwIsSingle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwIsNeedItem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The count is written before it is validated, so a count above 2 fails only after its
			// 4 bytes are already in destBuf.
			iRet = destBuf.writeUInt32(this.dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (2 < this.dwParamNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Only the first dwParamNum entries go out and unused slots are skipped, so the
			// record's length varies with the count: each entry adds 4 bytes.
			for (int i = 0; i < this.dwParamNum; i++)
			{
				iRet = destBuf.writeUInt32((uint)ParamList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			uint iCurVarSizeOff14 = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iCurCalcedVarSize14 = destBuf.getUsedSize();
			int szRewardDescLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szRewardDesc);
			if (szRewardDescLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szRewardDesc, szRewardDescLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int iRefedLenValue_14 = destBuf.getUsedSize() - iCurCalcedVarSize14;
			iRet = destBuf.writeUInt32((uint)iRefedLenValue_14, (int)iCurVarSizeOff14);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Same order as the parameter list: the count is written, then checked against the
			// capacity of 5, then that many chest ids follow.
			iRet = destBuf.writeUInt32(this.dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (5 < this.dwChestNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			for (int i = 0; i < this.dwChestNum; i++)
			{
				iRet = destBuf.writeUInt32((uint)ChestIdList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// iRet here is the result of the last write, which is TDR_NO_ERROR whenever control
			// reaches this line.
			return iRet;
		}

		/// <summary>
		/// Mirrors the pack wrapper for reading: checks the array, wraps it in a TdrReadBuf with
		/// size, and delegates.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpack succeeded, so after a failure it reports the
			// reader's used size at the point where reading stopped.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the layout pack writes, overwriting fields as it goes, so a failure part-way
		/// leaves earlier fields updated and later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The first four numbers are read straight into the fields in the order pack wrote
			// them.
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwTaskType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwActivityTypeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwActivityGroupID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Each string starts with its 4-byte encoded length, which counts the terminator, so
			// the smallest valid value is 1, meaning an empty string.
			uint szNameOff = 0;
			iRet = srcBuf.readUInt32(ref szNameOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Three checks run before the copy. The length must fit in what is left of the buffer,
			// and it must not exceed the 32-byte array. It must also be at least 1, so the
			// terminator index used below is in range.
			if (szNameOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szNameOff > this.szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szNameOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szName, (int)szNameOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The last byte read must be the terminator, and cstrlen of the bytes plus one must
			// equal the declared length. With a length of 4 and bytes 'a', 0, 'c', 0, cstrlen
			// gives 1 and 1 + 1 = 2 does not match 4, so the call returns
			// TDR_ERR_STR_LEN_CONFLICT.
			if (this.szName[(int)szNameOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName) + 1;
			if (szNameOff != szNameLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// szIcon, szDesc and the later strings go through the same sequence of checks, each
			// against its own array capacity of 32 or 128.
			uint szIconOff = 0;
			iRet = srcBuf.readUInt32(ref szIconOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szIconOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szIconOff > this.szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szIconOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szIcon, (int)szIconOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szIcon[(int)szIconOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szIconLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon) + 1;
			if (szIconOff != szIconLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint szDescOff = 0;
			iRet = srcBuf.readUInt32(ref szDescOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szDescOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szDescOff > this.szDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szDescOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szDesc, (int)szDescOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szDesc[(int)szDescOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szDescLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc) + 1;
			if (szDescOff != szDescLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// bSwitch is read as one raw byte between the description and start-date strings,
			// matching pack.
			iRet = srcBuf.readUInt8(ref this.bSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			uint szStartDateOff = 0;
			iRet = srcBuf.readUInt32(ref szStartDateOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szStartDateOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szStartDateOff > this.szStartDate.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szStartDateOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szStartDate, (int)szStartDateOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szStartDate[(int)szStartDateOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szStartDateLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartDate) + 1;
			if (szStartDateOff != szStartDateLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint szEndDateOff = 0;
			iRet = srcBuf.readUInt32(ref szEndDateOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szEndDateOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szEndDateOff > this.szEndDate.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szEndDateOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szEndDate, (int)szEndDateOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szEndDate[(int)szEndDateOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szEndDateLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndDate) + 1;
			if (szEndDateOff != szEndDateLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint szStartTimeOff = 0;
			iRet = srcBuf.readUInt32(ref szStartTimeOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szStartTimeOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szStartTimeOff > this.szStartTime.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szStartTimeOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szStartTime, (int)szStartTimeOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szStartTime[(int)szStartTimeOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szStartTimeLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartTime) + 1;
			if (szStartTimeOff != szStartTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint szEndTimeOff = 0;
			iRet = srcBuf.readUInt32(ref szEndTimeOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szEndTimeOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szEndTimeOff > this.szEndTime.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szEndTimeOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szEndTime, (int)szEndTimeOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szEndTime[(int)szEndTimeOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szEndTimeLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndTime) + 1;
			if (szEndTimeOff != szEndTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref this.dwIsSingle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwIsNeedItem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The count is stored in dwParamNum before the check, so on
			// TDR_ERR_REFER_SURPASS_COUNT the field holds the out-of-range value.
			iRet = srcBuf.readUInt32(ref this.dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (2 < this.dwParamNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Only dwParamNum entries are read; ParamList slots beyond the count are not touched
			// by this loop and keep their earlier contents.
			for (int i = 0; i < this.dwParamNum; i++)
			{
				iRet = srcBuf.readUInt32(ref ParamList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			uint szRewardDescOff = 0;
			iRet = srcBuf.readUInt32(ref szRewardDescOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (szRewardDescOff > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szRewardDescOff > this.szRewardDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szRewardDescOff)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szRewardDesc, (int)szRewardDescOff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (this.szRewardDesc[(int)szRewardDescOff - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szRewardDescLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szRewardDesc) + 1;
			if (szRewardDescOff != szRewardDescLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// As with the parameters, the chest count is stored before it is checked against 5,
			// and then that many ids are read.
			iRet = srcBuf.readUInt32(ref this.dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (5 < this.dwChestNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			for (int i = 0; i < this.dwChestNum; i++)
			{
				iRet = srcBuf.readUInt32(ref ChestIdList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// All reads have succeeded at this point; bytes left in srcBuf after the record are
			// not examined.
			return iRet;
		}

		/// <summary>
		/// Same wrapper shape as unpack but for the fixed-width layout read by load; usedSize is
		/// again set even on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads a fixed-width record with no length prefixes. It spans 613 bytes: 544 for the
		/// eight full-width strings, 28 for both arrays read in full, and 41 for the other numbers
		/// and bSwitch.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Switches the reader's endian handling off before any read, and nothing in this
			// method turns it back on.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwTaskType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwActivityTypeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwActivityGroupID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Each string is read at its full array width regardless of where its terminator
			// falls; unlike unpack, no check is made that the bytes end in a zero.
			int szNameLen = 32;
			iRet = srcBuf.readCString(ref this.szName, szNameLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int szIconLen = 128;
			iRet = srcBuf.readCString(ref this.szIcon, szIconLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int szDescLen = 128;
			iRet = srcBuf.readCString(ref this.szDesc, szDescLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref this.bSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int szStartDateLen = 32;
			iRet = srcBuf.readCString(ref this.szStartDate, szStartDateLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int szEndDateLen = 32;
			iRet = srcBuf.readCString(ref this.szEndDate, szEndDateLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int szStartTimeLen = 32;
			iRet = srcBuf.readCString(ref this.szStartTime, szStartTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			int szEndTimeLen = 32;
			iRet = srcBuf.readCString(ref this.szEndTime, szEndTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwIsSingle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwIsNeedItem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Both ParamList slots are read whatever dwParamNum holds, and the count is not
			// range-checked here, so the count and the filled slots can disagree.
			for (int i = 0; i < 2; i++)
			{
				iRet = srcBuf.readUInt32(ref ParamList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			int szRewardDescLen = 128;
			iRet = srcBuf.readCString(ref this.szRewardDesc, szRewardDescLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref this.dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Likewise all 5 chest ids are read whatever dwChestNum holds.
			for (int i = 0; i < 5; i++)
			{
				iRet = srcBuf.readUInt32(ref ChestIdList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Renders into a fresh TdrVisualBuf and returns its text. buffer is assigned even when
		/// rendering stopped early, so it then holds only what was produced before the error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Emits one labelled entry per field in declaration order through the TdrBufUtil helpers,
		/// passing indent and separator to each; numbers use the "{0:d}" format.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwID]",
				"{0:d}",
				this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwTaskType]",
				"{0:d}",
				this.dwTaskType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwActivityTypeID]",
				"{0:d}",
				this.dwActivityTypeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwActivityGroupID]",
				"{0:d}",
				this.dwActivityGroupID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szName]",
				this.szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szIcon]",
				this.szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szDesc]",
				this.szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// bSwitch is shown as two-digit hex, so a value of 5 appears as 0x05.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bSwitch]",
				"0x{0:x2}",
				this.bSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szStartDate]",
				this.szStartDate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szEndDate]",
				this.szEndDate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szStartTime]",
				this.szStartTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szEndTime]",
				this.szEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwIsSingle]",
				"{0:d}",
				this.dwIsSingle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwIsNeedItem]",
				"{0:d}",
				this.dwIsNeedItem);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwItemType]",
				"{0:d}",
				this.dwItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwItemId]",
				"{0:d}",
				this.dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwParamNum]",
				"{0:d}",
				this.dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The count is printed first and checked afterwards, so a count above 2 ends the
			// output after the dwParamNum entry with TDR_ERR_REFER_SURPASS_COUNT.
			if (2 < this.dwParamNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// After the printArray call, the loop appends each used value after a space. With
			// dwParamNum 2 and values 7 and 9, the values part reads " 7 9".
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator,
				"[ParamList]",
				this.dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			for (int i = 0; i < this.dwParamNum; i++)
			{
				iRet = destBuf.sprintf(" {0:d}", (uint)ParamList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// Closes the ParamList entry with the separator, even when the count is 0 and no
			// values were printed.
			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator,
				"[szRewardDesc]",
				this.szRewardDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwChestNum]",
				"{0:d}",
				this.dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (5 < this.dwChestNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator,
				"[ChestIdList]",
				this.dwChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			for (int i = 0; i < this.dwChestNum; i++)
			{
				iRet = destBuf.sprintf(" {0:d}", (uint)ChestIdList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			// Same closing separator for ChestIdList; iRet is TDR_NO_ERROR whenever the return
			// below is reached.
			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		/// <summary>
		/// Checks the array, wraps it in a TdrReadBuf and defers to the overload below, so when the
		/// buffer check passes the result is that overload's code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
		/// sizeInfo, so the caller's sizeInfo keeps its prior value.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
