/*
 * Converts one challenge-title record between its fields and TDR byte buffers, and renders it as
 * text. pack writes the fields in declaration order, and each string gets a 4-byte length slot
 * that is filled in after the string and its terminating zero are written. unpack reads that same
 * layout and checks each length against the array capacity and the real zero position. load reads
 * a different, fixed-width layout in which every string takes its full capacity and every array
 * slot is present whatever the counts say. Nested ChCondItem entries follow each path through
 * their own pack, unpack, load and visualize calls.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	/// <summary>
	/// Every method here returns a TdrError.ErrorType, and each sequence of steps stops at the
	/// first code other than TDR_NO_ERROR and returns it. Whatever was already written to or read
	/// from the buffer before that point is left in place.
	/// </summary>
	public class ResChallengeTitle : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates every array at the fixed capacity that pack, unpack and load rely on: 32 bytes
		/// for the two name strings, 128 for the other strings, 5 chest ids and 3 condition items.
		/// </summary>
		public ResChallengeTitle()
		{
			this.szName = new byte[32];
			this.szChapterName = new byte[32];
			this.szIcon = new byte[128];
			this.szDesc = new byte[128];
			this.szStoryTitle = new byte[128];
			this.szStoryDesc = new byte[128];
			this.ChestIdList = new uint[5];
			this.szCondDesc = new byte[128];
			this.astCondList = new ChCondItem[3];
			// Every condition slot gets an instance here, so the pack, unpack, load and visualize
			// loops can call methods on any index below 3 without a null slot.
			for (int i = 0; i < 3; i++)
			{
				this.astCondList[i] = new ChCondItem();
			}
		}

		/// <summary>
		/// Returns success without changing any field, so values from the constructor or an earlier
		/// unpack or load stay as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		/// <summary>
		/// Checks the raw array, runs the buffer-based pack, and copies results back only on
		/// success. A size larger than the array, an empty array or null is rejected before
		/// anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = this.pack(ref tdrWriteBuf, cutVer);
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On success, buffer is assigned whatever getBeginPtr returns and usedSize gets
				// the byte count written. On failure both ref arguments keep the caller's values.
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Treats cutVer 0, or any value above CURRVERSION, as CURRVERSION. With both versions
			// at 1, a call with 0 or 7 proceeds with cutVer 1.
			if ((ulong)cutVer == (ulong)((long)0) || (ulong)cutVer > (ulong)((long)ResChallengeTitle.CURRVERSION))
			{
				cutVer = ResChallengeTitle.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)((long)ResChallengeTitle.BASEVERSION))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// dwID is written first. unpack and load read it back first in the same position.
			result = destBuf.writeUInt32(this.dwID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Remembers where the 4-byte length slot starts and reserves it. The real length is
			// known only after the string and its zero byte are written, and it is then written
			// into this saved position.
			int szNamePos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szNameStart = destBuf.getUsedSize();
			int szNameLen = TdrTypeUtil.cstrlen(this.szName);
			// The array holds 32 bytes including the terminator, so at most 31 text bytes are
			// allowed. The stored length is then at most 32, which the byte casts below keep
			// unchanged.
			if (szNameLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szName, (int)((byte)szNameLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Appends the terminating zero that the length includes. For "abc", three text bytes
			// plus this zero give a stored length of 4.
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szNamePackedLen = destBuf.getUsedSize() - szNameStart;
			// Back-fills the reserved slot at szNamePos with the byte count written since
			// szNameStart, without moving the write position forward past the string.
			result = destBuf.writeUInt32((uint)((byte)szNamePackedLen), szNamePos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szChapterNamePos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szChapterNameStart = destBuf.getUsedSize();
			int szChapterNameLen = TdrTypeUtil.cstrlen(this.szChapterName);
			if (szChapterNameLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szChapterName, (int)((byte)szChapterNameLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szChapterNamePackedLen = destBuf.getUsedSize() - szChapterNameStart;
			result = destBuf.writeUInt32((uint)((byte)szChapterNamePackedLen), szChapterNamePos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szIconPos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szIconStart = destBuf.getUsedSize();
			int szIconLen = TdrTypeUtil.cstrlen(this.szIcon);
			// With a 128-byte capacity, up to 127 text bytes pass. The stored length of at most
			// 128 still fits in a byte, so the (byte) casts do not change it.
			if (szIconLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szIcon, (int)((byte)szIconLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szIconPackedLen = destBuf.getUsedSize() - szIconStart;
			result = destBuf.writeUInt32((uint)((byte)szIconPackedLen), szIconPos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szDescPos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szDescStart = destBuf.getUsedSize();
			int szDescLen = TdrTypeUtil.cstrlen(this.szDesc);
			if (szDescLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szDesc, (int)((byte)szDescLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szDescPackedLen = destBuf.getUsedSize() - szDescStart;
			result = destBuf.writeUInt32((uint)((byte)szDescPackedLen), szDescPos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// bSwitch takes a single byte. dwTitleId, dwNeedFightAbility and dwNeedGold that
			// follow take four each.
			result = destBuf.writeUInt8(this.bSwitch);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt32(this.dwTitleId);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt32(this.dwNeedFightAbility);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt32(this.dwNeedGold);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szStoryTitlePos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szStoryTitleStart = destBuf.getUsedSize();
			int szStoryTitleLen = TdrTypeUtil.cstrlen(this.szStoryTitle);
			if (szStoryTitleLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szStoryTitle, (int)((byte)szStoryTitleLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szStoryTitlePackedLen = destBuf.getUsedSize() - szStoryTitleStart;
			result = destBuf.writeUInt32((uint)((byte)szStoryTitlePackedLen), szStoryTitlePos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szStoryDescPos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szStoryDescStart = destBuf.getUsedSize();
			int szStoryDescLen = TdrTypeUtil.cstrlen(this.szStoryDesc);
			if (szStoryDescLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szStoryDesc, (int)((byte)szStoryDescLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szStoryDescPackedLen = destBuf.getUsedSize() - szStoryDescStart;
			result = destBuf.writeUInt32((uint)((byte)szStoryDescPackedLen), szStoryDescPos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The count is written before it is range-checked. A count above 5 therefore returns
			// an error with the count already in destBuf.
			result = destBuf.writeUInt32(this.dwChestNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (5u < this.dwChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first dwChestNum ids are written. With a count of 2, entries 0 and 1 go out
			// and slots 2 to 4 do not appear in the output.
			for (int i = 0; i < (int)this.dwChestNum; i++)
			{
				result = destBuf.writeUInt32(this.ChestIdList[i]);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			int szCondDescPos = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szCondDescStart = destBuf.getUsedSize();
			int szCondDescLen = TdrTypeUtil.cstrlen(this.szCondDesc);
			if (szCondDescLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szCondDesc, (int)((byte)szCondDescLen));
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int szCondDescPackedLen = destBuf.getUsedSize() - szCondDescStart;
			result = destBuf.writeUInt32((uint)((byte)szCondDescPackedLen), szCondDescPos);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt32(this.dwCondNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The same write-then-check order applies to the condition count, which may be at most
			// 3, matching the array length.
			if (3u < this.dwCondNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int j = 0; j < (int)this.dwCondNum; j++)
			{
				// Each condition item packs itself into the same destBuf, right after the previous
				// one, using the already clamped cutVer.
				result = this.astCondList[j].pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			// dwMonsterLv closes the record. Its write result is also the method's final result.
			result = destBuf.writeUInt32(this.dwMonsterLv);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Unlike the pack wrapper, this sets usedSize even when unpacking fails, so it reports how
		/// far reading got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Uses the same cutVer clamping as pack, so both sides agree on which version is in
			// effect.
			if ((ulong)cutVer == (ulong)((long)0) || (ulong)cutVer > (ulong)((long)ResChallengeTitle.CURRVERSION))
			{
				cutVer = ResChallengeTitle.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)((long)ResChallengeTitle.BASEVERSION))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt32(ref this.dwID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Each string arrives as a 4-byte length counting the terminator, followed by that
			// many bytes. The checks run in order: enough bytes left, no larger than the array, at
			// least 1, last byte zero, and no earlier zero.
			uint szNameLen = 0u;
			result = srcBuf.readUInt32(ref szNameLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// This is checked before the capacity test, so a huge length from corrupt data fails
			// as a short buffer before it is cast to int below.
			if (szNameLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szNameLen > this.szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A length of 0 is rejected because even an empty string carries its zero byte, giving
			// a minimum of 1.
			if (1u > szNameLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szName, (int)szNameLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The byte at the last position counted by the length must be the terminator.
			// Otherwise the declared length and the data disagree.
			if (this.szName[(int)szNameLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Catches zeros inside the counted bytes. For length 4 holding "ab" then two zeros,
			// the last-byte test passes, but 2 + 1 = 3 is not 4, so TDR_ERR_STR_LEN_CONFLICT is
			// returned.
			int szNameRealLen = TdrTypeUtil.cstrlen(this.szName) + 1;
			if ((long)szNameLen != (long)szNameRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szChapterNameLen = 0u;
			result = srcBuf.readUInt32(ref szChapterNameLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (szChapterNameLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// For the 32-byte chapter name, a stored length of 33 fails here even when the buffer
			// holds that many bytes.
			if ((int)szChapterNameLen > this.szChapterName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > szChapterNameLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szChapterName, (int)szChapterNameLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (this.szChapterName[(int)szChapterNameLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szChapterNameRealLen = TdrTypeUtil.cstrlen(this.szChapterName) + 1;
			if ((long)szChapterNameLen != (long)szChapterNameRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szIconLen = 0u;
			result = srcBuf.readUInt32(ref szIconLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (szIconLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szIconLen > this.szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > szIconLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szIcon, (int)szIconLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (this.szIcon[(int)szIconLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szIconRealLen = TdrTypeUtil.cstrlen(this.szIcon) + 1;
			if ((long)szIconLen != (long)szIconRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szDescLen = 0u;
			result = srcBuf.readUInt32(ref szDescLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (szDescLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szDescLen > this.szDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > szDescLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szDesc, (int)szDescLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (this.szDesc[(int)szDescLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szDescRealLen = TdrTypeUtil.cstrlen(this.szDesc) + 1;
			if ((long)szDescLen != (long)szDescRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The scalars between the description strings and the story strings are read in the
			// same order and widths that pack wrote them.
			result = srcBuf.readUInt8(ref this.bSwitch);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwTitleId);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwNeedFightAbility);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwNeedGold);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			uint szStoryTitleLen = 0u;
			result = srcBuf.readUInt32(ref szStoryTitleLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (szStoryTitleLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szStoryTitleLen > this.szStoryTitle.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > szStoryTitleLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szStoryTitle, (int)szStoryTitleLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (this.szStoryTitle[(int)szStoryTitleLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szStoryTitleRealLen = TdrTypeUtil.cstrlen(this.szStoryTitle) + 1;
			if ((long)szStoryTitleLen != (long)szStoryTitleRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			uint szStoryDescLen = 0u;
			result = srcBuf.readUInt32(ref szStoryDescLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (szStoryDescLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szStoryDescLen > this.szStoryDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > szStoryDescLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szStoryDesc, (int)szStoryDescLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (this.szStoryDesc[(int)szStoryDescLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szStoryDescRealLen = TdrTypeUtil.cstrlen(this.szStoryDesc) + 1;
			if ((long)szStoryDescLen != (long)szStoryDescRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			result = srcBuf.readUInt32(ref this.dwChestNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The count is checked against the 5-slot array before the loop, so the indices used
			// below always stay within ChestIdList. Slots past the count keep their earlier
			// values.
			if (5u < this.dwChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only dwChestNum ids are read, matching pack. A stream packed with a count of 2 holds
			// exactly two ids here.
			for (int i = 0; i < (int)this.dwChestNum; i++)
			{
				result = srcBuf.readUInt32(ref this.ChestIdList[i]);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			uint szCondDescLen = 0u;
			result = srcBuf.readUInt32(ref szCondDescLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (szCondDescLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szCondDescLen > this.szCondDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1u > szCondDescLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szCondDesc, (int)szCondDescLen);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (this.szCondDesc[(int)szCondDescLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondDescRealLen = TdrTypeUtil.cstrlen(this.szCondDesc) + 1;
			if ((long)szCondDescLen != (long)szCondDescRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			result = srcBuf.readUInt32(ref this.dwCondNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Capping the count at 3 keeps the index within astCondList, whose slots the
			// constructor filled.
			if (3u < this.dwCondNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int j = 0; j < (int)this.dwCondNum; j++)
			{
				// Each nested item reads its own part of the same srcBuf and moves the read
				// position on for the next field.
				result = this.astCondList[j].unpack(ref srcBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			result = srcBuf.readUInt32(ref this.dwMonsterLv);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same buffer checks and usedSize reporting as the unpack wrapper, but it reads the
		/// fixed-width layout through load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any field is read, so whatever it sets on srcBuf applies to this whole
			// record and to the nested load calls. It stays set on the caller's reader afterwards.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if ((ulong)cutVer == (ulong)((long)0) || (ulong)cutVer > (ulong)((long)ResChallengeTitle.CURRVERSION))
			{
				cutVer = ResChallengeTitle.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)((long)ResChallengeTitle.BASEVERSION))
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt32(ref this.dwID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// This layout has no length prefixes. Each string is read with its full array capacity
			// (32 or 128 bytes), whatever text it actually holds.
			int leftSize = 32;
			result = srcBuf.readCString(ref this.szName, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			leftSize = 32;
			result = srcBuf.readCString(ref this.szChapterName, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			leftSize = 128;
			result = srcBuf.readCString(ref this.szIcon, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			leftSize = 128;
			result = srcBuf.readCString(ref this.szDesc, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bSwitch);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwTitleId);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwNeedFightAbility);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwNeedGold);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			leftSize = 128;
			result = srcBuf.readCString(ref this.szStoryTitle, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			leftSize = 128;
			result = srcBuf.readCString(ref this.szStoryDesc, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The count is read but not compared with 5 here. The loop below reads all five id
			// slots regardless of its value.
			result = srcBuf.readUInt32(ref this.dwChestNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			for (int i = 0; i < 5; i++)
			{
				result = srcBuf.readUInt32(ref this.ChestIdList[i]);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			leftSize = 128;
			result = srcBuf.readCString(ref this.szCondDesc, leftSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwCondNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// All three condition items are loaded whatever dwCondNum holds, each through
			// ChCondItem.load on the same reader and cutVer.
			for (int j = 0; j < 3; j++)
			{
				result = this.astCondList[j].load(ref srcBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			result = srcBuf.readUInt32(ref this.dwMonsterLv);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Builds the text in a new TdrVisualBuf on every call and assigns it to buffer even when
		/// an error stopped the output partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed by name with a format string. The separator passed in ends
			// each entry.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterName]", this.szChapterName);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// bSwitch prints as two lowercase hex digits, so a value of 10 appears as 0x0a.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSwitch]", "0x{0:x2}", this.bSwitch);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTitleId]", "{0:d}", this.dwTitleId);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedFightAbility]", "{0:d}", this.dwNeedFightAbility);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedGold]", "{0:d}", this.dwNeedGold);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStoryTitle]", this.szStoryTitle);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStoryDesc]", this.szStoryDesc);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestNum]", "{0:d}", this.dwChestNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The count is range-checked before any array text is emitted. An out-of-range count
			// stops output after the count line.
			if (5u < this.dwChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// printArray writes the heading with the count. The loop then appends each id as a
			// space and a decimal number, and a lone separator ends the line, so ids 7 and 9
			// produce " 7 9" plus the separator.
			result = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ChestIdList]", this.dwChestNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			for (int i = 0; i < (int)this.dwChestNum; i++)
			{
				result = destBuf.sprintf(" {0:d}", this.ChestIdList[i]);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			result = destBuf.sprintf("{0}", separator);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCondDesc]", this.szCondDesc);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCondNum]", "{0:d}", this.dwCondNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (3u < this.dwCondNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int j = 0; j < (int)this.dwCondNum; j++)
			{
				// Null slots are skipped silently rather than ending the output. Only the first
				// dwCondNum entries are considered.
				if (this.astCondList[j] != null)
				{
					// Prints an [astCondList] heading carrying the index j before the nested
					// item's own fields.
					result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCondList]", j, true);
					if (result != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return result;
					}
					// A negative indent is passed through unchanged. A non-negative one is raised
					// by one so the nested fields sit one level deeper, for example indent 2
					// becomes 3.
					if (0 > indent)
					{
						result = this.astCondList[j].visualize(ref destBuf, indent, separator);
					}
					else
					{
						result = this.astCondList[j].visualize(ref destBuf, indent + 1, separator);
					}
					if (result != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return result;
					}
				}
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterLv]", "{0:d}", this.dwMonsterLv);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// There is no null test here, so a null buffer throws NullReferenceException at GetLength
		/// instead of returning an error code. Otherwise the result is that of the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Lowest cutVer accepted after clamping. A smaller value makes pack, unpack and load
		/// return TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		/// <summary>
		/// Replaces a cutVer of 0 or any cutVer above it in every serialization path.
		/// </summary>
		public static readonly uint CURRVERSION = 1u;

		public uint dwID;

		/// <summary>
		/// Zero-terminated bytes in a 32-byte array. pack rejects 32 or more text bytes, and unpack
		/// rejects a stored length above 32.
		/// </summary>
		public byte[] szName;

		public byte[] szChapterName;

		public byte[] szIcon;

		public byte[] szDesc;

		/// <summary>
		/// Stored and read as one byte, and shown as hex by visualize.
		/// </summary>
		public byte bSwitch;

		public uint dwTitleId;

		public uint dwNeedFightAbility;

		public uint dwNeedGold;

		public byte[] szStoryTitle;

		public byte[] szStoryDesc;

		/// <summary>
		/// Number of leading ChestIdList entries that pack, unpack and visualize use. Values above
		/// 5 make them return TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public uint dwChestNum;

		/// <summary>
		/// Five-slot array fixed by the constructor. load always fills all five slots.
		/// </summary>
		public uint[] ChestIdList;

		public byte[] szCondDesc;

		/// <summary>
		/// Number of leading astCondList entries that pack, unpack and visualize use, at most 3.
		/// </summary>
		public uint dwCondNum;

		/// <summary>
		/// Three ChCondItem instances created by the constructor and reused by every pack, unpack
		/// and load.
		/// </summary>
		public ChCondItem[] astCondList;

		public uint dwMonsterLv;
	}
}
