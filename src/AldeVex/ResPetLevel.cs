/*
 * Holds one pet-level record and converts it to and from byte buffers and readable text. The
 * record has signed ids, unsigned stats, a count-bounded array of up to two upgrade items and two
 * fixed-capacity NUL-terminated byte strings. Each byte[] entry point checks the array, builds a
 * TdrWriteBuf or TdrReadBuf and delegates to the buffer overload. pack and unpack share a compact
 * layout: only dwUpgradeItemNum array entries are written, and each string is preceded by a 4-byte
 * length that counts its terminator. load reads a different, fixed layout with both array slots
 * and the full 32- and 128-byte string regions and no length prefixes, after calling
 * disableEndian.
 */
namespace AldeVex
{
	public class ResPetLevel : tsf4g_csharp_interface
	{
		/// <summary>
		/// The sizes set here (2 items, 32 and 128 bytes) are the capacities that pack, load and
		/// visualize hard-code, and that unpack checks through GetLength. Shorter arrays assigned
		/// later would let those loops and reads go past their ends.
		/// </summary>
		public ResPetLevel()
		{
			UpgradeItem = new uint[2];
			szPetIcon = new byte[32];
			szResAddr = new byte[128];
		}
		/// <summary>
		/// The resolved cutVer must lie between these two constants. With both at 1, any input
		/// resolves to 1 and the too-small branch is never taken.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iID;
		public int iShowLevel;
		public int iPetID;
		public int iOrderGrade;
		public uint dwMaxSpeed;
		public uint dwDP;
		public uint dwAP;
		public uint dwUpgradeGold;
		public uint dwUpgradeDiamond;
		/// <summary>
		/// dwUpgradeItemNum gives how many leading UpgradeItem entries are in use. pack, unpack and
		/// visualize refuse values above 2.
		/// </summary>
		public uint dwUpgradeItemNum;
		public uint[] UpgradeItem;
		public uint dwUpgradeExp;
		public uint dwProvideExp;
		public uint dwSellPrice;
		/// <summary>
		/// When packing, at most 31 text bytes of szPetIcon and 127 of szResAddr fit, because one
		/// byte of each capacity is kept for the terminator.
		/// </summary>
		public byte[] szPetIcon;
		public byte[] szResAddr;
		public uint dwScoreScale;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}

		/// <summary>
		/// Null, empty or undersized arrays are refused first. buffer and usedSize are updated only
		/// when packing succeeds; on failure they keep their incoming values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _error)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint _cutVer = cutVer;
			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. So 0 and 7 both
			// pack as version 1.
			if (_cutVer == 0 || CURRVERSION < _cutVer)
			{
				_cutVer = CURRVERSION;
			}

			if (BASEVERSION > _cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The write order here must match the read order in unpack, or every later field would
			// be decoded from the wrong bytes.
			_ret = destBuf.writeInt32(iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeInt32(iShowLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeInt32(iPetID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeInt32(iOrderGrade);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwMaxSpeed);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwDP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwAP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwUpgradeGold);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwUpgradeDiamond);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwUpgradeItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// The count has already been written when this check runs. A record that fails here
			// therefore leaves its first ten fields in the buffer. The check also keeps the loop
			// below inside the two-element UpgradeItem array.
			if (2 < dwUpgradeItemNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first dwUpgradeItemNum entries are written. With a count of 1,
			// UpgradeItem[1] does not appear in the output at all, and with 0 the array adds no
			// bytes.
			for (int i0 = 0; i0 < (int)(dwUpgradeItemNum); ++i0)
			{
				_ret = destBuf.writeUInt32(UpgradeItem[i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
				{
					return _ret;
				}
			}

			_ret = destBuf.writeUInt32(dwUpgradeExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwProvideExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = destBuf.writeUInt32(dwSellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// Remembers where the length prefix goes and reserves 4 bytes for it, because the
			// encoded string length is known only after the string is written.
			int iter1 = destBuf.getUsedSize();
			_ret = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			int used1 = destBuf.getUsedSize();
			int s1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPetIcon);
			// A cstrlen of 32 or more leaves no room for a terminator in the 32-byte field. The
			// record is refused before any string bytes are written, but the reserved prefix slot
			// is already in the buffer.
			if (s1 >= 32)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			_ret = destBuf.writeCString(szPetIcon, s1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// The terminator is written separately because writeCString is given only the s1 text
			// bytes.
			_ret = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// Back-fills the reserved slot with the number of bytes written after it, which is the
			// text length plus one. For the text abc, s1 is 3, four bytes follow the slot, and 4
			// is written at position iter1.
			int s2 = destBuf.getUsedSize() - used1;
			_ret = destBuf.writeUInt32((uint)s2, (int)iter1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// szResAddr goes through the same reserve, write, terminate and back-fill sequence,
			// with 128 as its capacity.
			int iter2 = destBuf.getUsedSize();
			_ret = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			int used2 = destBuf.getUsedSize();
			int s3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szResAddr);
			if (s3 >= 128)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			_ret = destBuf.writeCString(szResAddr, s3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			_ret = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			int s4 = destBuf.getUsedSize() - used2;
			_ret = destBuf.writeUInt32((uint)s4, (int)iter2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// dwScoreScale comes after both strings, so its offset in the output depends on both
			// string lengths.
			_ret = destBuf.writeUInt32(dwScoreScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails, so it then reports how far the reader got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint _cutVer = cutVer;
			// The same version clamping as pack, so unpack accepts exactly the cutVer values that
			// pack accepts.
			if (_cutVer == 0 || CURRVERSION < _cutVer)
			{
				_cutVer = CURRVERSION;
			}

			if (BASEVERSION > _cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = srcBuf.readInt32(ref iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readInt32(ref iShowLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readInt32(ref iPetID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readInt32(ref iOrderGrade);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwMaxSpeed);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwDP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwAP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeGold);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeDiamond);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// Rejects counts above 2 before the loop indexes UpgradeItem. Entries at or past the
			// count are not touched by this method and keep whatever values they held before.
			if (2 < dwUpgradeItemNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i0 = 0; i0 < (int)(dwUpgradeItemNum); ++i0)
			{
				_ret = srcBuf.readUInt32(ref UpgradeItem[i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
				{
					return _ret;
				}
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwProvideExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwSellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// This 4-byte prefix is the string length including its terminator, as pack wrote it
			// into the reserved slot.
			uint iter1 = 0;
			_ret = srcBuf.readUInt32(ref iter1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// The prefix must fit in the bytes still unread, must fit the szPetIcon array, and
			// must be at least 1 to hold a terminator. The checks run in that order, so a huge
			// prefix reports a short buffer before it reports a too-long string.
			if (iter1 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iter1 > szPetIcon.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iter1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			_ret = srcBuf.readCString(ref szPetIcon, (int)iter1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// Two rules must both hold: the last byte read is 0, and cstrlen plus one equals the
			// prefix, so no earlier 0 may appear. Bytes a b c 0 with prefix 4 pass. Bytes a 0 c 0
			// with prefix 4 fail, because cstrlen gives 1 and 2 differs from 4.
			if (0 != szPetIcon[(int)(iter1 - 1)])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int len1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPetIcon) + 1;
			if (iter1 != (long)(len1))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// szResAddr is validated with the same prefix and terminator rules, against its own
			// array length.
			uint iter2 = 0;
			_ret = srcBuf.readUInt32(ref iter2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			if (iter2 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iter2 > szResAddr.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iter2)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			_ret = srcBuf.readCString(ref szResAddr, (int)iter2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			if (0 != szResAddr[(int)(iter2 - 1)])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int len2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szResAddr) + 1;
			if (iter2 != (long)(len2))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// dwScoreScale is read last, right after the second string's bytes, mirroring its
			// position in pack.
			_ret = srcBuf.readUInt32(ref dwScoreScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// usedSize is filled in even when load fails, so it then reports how far the reader got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return _error;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the reader before the version check, so it runs even when
			// load returns an error.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint _cutVer = cutVer;
			if (_cutVer == 0 || CURRVERSION < _cutVer)
			{
				_cutVer = CURRVERSION;
			}

			if (BASEVERSION > _cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = srcBuf.readInt32(ref iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readInt32(ref iShowLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readInt32(ref iPetID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readInt32(ref iOrderGrade);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwMaxSpeed);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwDP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwAP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeGold);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeDiamond);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// load does not compare dwUpgradeItemNum with 2. The count is stored exactly as read,
			// and it does not control the loop below.
			_ret = srcBuf.readUInt32(ref dwUpgradeItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// Both UpgradeItem slots are always read, whatever the count says, so the array takes
			// a fixed size in this layout, unlike in pack output.
			for (int i0 = 0; i0 < 2; ++i0)
			{
				_ret = srcBuf.readUInt32(ref UpgradeItem[i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
				{
					return _ret;
				}
			}

			_ret = srcBuf.readUInt32(ref dwUpgradeExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwProvideExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = srcBuf.readUInt32(ref dwSellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// Each string is read as its whole fixed region, 32 bytes and then 128 bytes. There is
			// no length prefix and none of the terminator checks that unpack applies.
			int c = 32;
			_ret = srcBuf.readCString(ref szPetIcon, c);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			int c1 = 128;
			_ret = srcBuf.readCString(ref szResAddr, c1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// dwScoreScale therefore sits at a fixed offset after the two string regions in the
			// load layout.
			_ret = srcBuf.readUInt32(ref dwScoreScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// The text gathered so far is copied out even when printing fails partway, so buffer may
		/// hold a partial dump.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return _error;
		}

		/// <summary>
		/// Signed and unsigned integers both use the {0:d} format, and the byte strings go through
		/// printString. Printing stops at the first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShowLevel]", "{0:d}", iShowLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPetID]", "{0:d}", iPetID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrderGrade]", "{0:d}", iOrderGrade);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxSpeed]", "{0:d}", dwMaxSpeed);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDP]", "{0:d}", dwDP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAP]", "{0:d}", dwAP);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeGold]", "{0:d}", dwUpgradeGold);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeDiamond]", "{0:d}", dwUpgradeDiamond);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeItemNum]", "{0:d}", dwUpgradeItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// A count above 2 is refused before the array entry starts. Lines for the earlier
			// fields are already in destBuf when this returns.
			if (2 < dwUpgradeItemNum)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// printArray opens the UpgradeItem entry, and the loop appends each used value after a
			// space. The separator written afterwards ends the entry. With a count of 2 and values
			// 7 and 9, the appended text is " 7 9" followed by the separator.
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[UpgradeItem]", dwUpgradeItemNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			for (uint i0 = 0; i0 < dwUpgradeItemNum; ++i0)
			{
				_ret = destBuf.sprintf(" {0:d}", UpgradeItem[i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
				{
					return _ret;
				}
			}
			_ret = destBuf.sprintf("{0}", separator);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeExp]", "{0:d}", dwUpgradeExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProvideExp]", "{0:d}", dwProvideExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSellPrice]", "{0:d}", dwSellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			// Both strings are printed from their byte arrays through printString, not from a
			// converted string.
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPetIcon]", szPetIcon);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szResAddr]", szResAddr);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreScale]", "{0:d}", dwScoreScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Checks only the array length and the size before building a reader for the overload
		/// below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
			return _error;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
		/// reader holds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
