/*
 * Holds one mount record and converts it to and from bytes in three forms. pack and unpack use a
 * variable-length layout: each string gets a 4-byte length prefix that counts its zero terminator,
 * and only the first dwSkillNum skill IDs are written. load reads a fixed-width layout instead:
 * every string at full capacity and all five skill slots, with endian handling turned off.
 * visualize renders the fields as text, and getSizeInfo only reports an error. Each byte-array
 * overload wraps the caller's array in a TDR buffer and delegates to the buffer overload, so the
 * field order must be changed in every method together.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
	public class Mount /*"坐骑结构表"*/: tsf4g_csharp_interface
	{
		/// <summary>
		/// Sets the fixed capacities that the codecs check against: 32, 128, 32 and 32 bytes for
		/// the four name strings, 5 skill slots, and 128 bytes for szJump.
		/// </summary>
		public Mount()
		{
			szMountName = new byte[32];
			szMountDesc = new byte[128];
			szMountIcon = new byte[32];
			szMountModel = new byte[32];
			SkillGroup = new UInt32[5];
			szJump = new byte[128];
		}

		/// <summary>
		/// Does no work and always reports success; fields keep whatever the constructor or an
		/// earlier unpack or load left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// written back only on success, so a failed pack leaves both as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
	
		/// <summary>
		/// Writes iID, then the four prefixed strings, the seven Int32 fields, dwSkillNum with its
		/// used skill IDs, and finally prefixed szJump. unpack reads the same order back.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			// A cutVer of 0 or above the current version means "current". With BASEVERSION and
			// CURRVERSION both 1, every input ends up as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;   
			}
	
			ret = destBuf.writeInt32(iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The length prefix is written by back-filling. The code saves the position, reserves
			// 4 bytes, writes the string and a zero byte, then stores the byte count at the saved
			// position.
			int pos_szMountName = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int start_szMountName = destBuf.getUsedSize();
			// cstrlen counts bytes before the first zero. A result of 32 means the array has no
			// terminator, so at most 31 content bytes can be packed.
			int iMountNameLen = TdrTypeUtil.cstrlen(szMountName);
			if(iMountNameLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szMountName, iMountNameLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
                return ret;
			}
			ret = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is taken from buffer positions, so it includes the terminator. For
			// example, "Horse" gives 5 + 1 = 6, and the field takes 4 + 6 = 10 bytes in all.
			UInt32 mountNameLen = (UInt32)(destBuf.getUsedSize() - start_szMountName);
			ret = destBuf.writeUInt32(mountNameLen, pos_szMountName);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int pos_szMountDesc = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int start_szMountDesc = destBuf.getUsedSize();
			int iMountDescLen = TdrTypeUtil.cstrlen(szMountDesc);
			// Same limit rule as the name string, but for the 128-byte description: at most 127
			// content bytes.
			if(iMountDescLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szMountDesc, iMountDescLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
                return ret;
			}
			ret = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			UInt32 mountDescLen = (UInt32)(destBuf.getUsedSize() - start_szMountDesc);
			ret = destBuf.writeUInt32(mountDescLen, pos_szMountDesc);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int pos_szMountIcon = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int start_szMountIcon = destBuf.getUsedSize();
			int iMountIconLen = TdrTypeUtil.cstrlen(szMountIcon);
			// The icon array holds 32 bytes, so at most 31 content bytes plus the terminator.
			if(iMountIconLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szMountIcon, iMountIconLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
                return ret;
			}
			ret = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			UInt32 mountIconLen = (UInt32)(destBuf.getUsedSize() - start_szMountIcon);
			ret = destBuf.writeUInt32(mountIconLen, pos_szMountIcon);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int pos_szMountModel = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int start_szMountModel = destBuf.getUsedSize();
			int iMountModelLen = TdrTypeUtil.cstrlen(szMountModel);
			// The model array holds 32 bytes, so at most 31 content bytes plus the terminator.
			if(iMountModelLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szMountModel, iMountModelLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
                return ret;
			}
			ret = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			UInt32 mountModelLen = (UInt32)(destBuf.getUsedSize() - start_szMountModel);
			ret = destBuf.writeUInt32(mountModelLen, pos_szMountModel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// These seven Int32 fields have fixed width and need no prefix; they go out in
			// declaration order.
			ret = destBuf.writeInt32(iMountType);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iMountColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStartID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iMaxLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iCompositeFraNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iCompositeFraId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iTaskApartRandomId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is written first and checked against the 5-slot array afterwards. A value
			// above 5 returns an error before any SkillGroup index is touched.
			ret = destBuf.writeUInt32(dwSkillNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (5 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the used entries are written. For example, dwSkillNum 2 emits SkillGroup[0] and
			// SkillGroup[1], which is 8 bytes, and slots 2 to 4 are skipped.
			for (int i17 = 0; i17 < (int)dwSkillNum; ++i17)
			{
				ret = destBuf.writeUInt32(SkillGroup[i17]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// szJump follows the same reserve, write, terminate and back-fill steps, with the
			// 128-byte limit.
			int pos_szJump = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int start_szJump = destBuf.getUsedSize();
			int iJumpLen = TdrTypeUtil.cstrlen(szJump);
			if(iJumpLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szJump, iJumpLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
                return ret;
			}
			ret = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			UInt32 jumpLen = (UInt32)(destBuf.getUsedSize() - start_szJump);
			ret = destBuf.writeUInt32(jumpLen, pos_szJump);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}
	
		/// <summary>
		/// Unlike pack, usedSize is set even when unpack fails. It then shows how far reading got
		/// before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;               
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Reads in exactly the order pack writes. Any mismatch in field order or prefix format
		/// would shift every later field.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
	
			ret = srcBuf.readInt32(ref iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The prefix is checked in order: it must not exceed the bytes left in srcBuf, must
			// fit the 32-byte array, and must be at least 1 so the terminator check below has a
			// byte to inspect.
			UInt32 szMountName_byte_size = 0;
			ret = srcBuf.readUInt32(ref szMountName_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountName_byte_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;               
			}
			if (szMountName_byte_size > szMountName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;               
			}
			if (sizeof(byte) > szMountName_byte_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;               
			}
			ret = srcBuf.readCString(ref szMountName, (int)szMountName_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The last byte read must be zero, and there must be no earlier zero. For example,
			// prefix 6 with "Horse\0" gives cstrlen 5 + 1 = 6 and passes, while "Ho\0se\0" gives 3
			// ≠ 6 and is rejected as a conflict.
			if (szMountName[szMountName_byte_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;               
			}
			Int32 szMountName_len = TdrTypeUtil.cstrlen(szMountName)+1;
			if(szMountName_byte_size != szMountName_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
			}
			// The description string is validated the same way, against its 128-byte capacity.
			UInt32 szMountDesc_byte_size = 0;
			ret = srcBuf.readUInt32(ref szMountDesc_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountDesc_byte_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;               
			}
			if (szMountDesc_byte_size > szMountDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;               
			}
			if (sizeof(byte) > szMountDesc_byte_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;               
			}
			ret = srcBuf.readCString(ref szMountDesc, (int)szMountDesc_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountDesc[szMountDesc_byte_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;               
			}
			Int32 szMountDesc_len = TdrTypeUtil.cstrlen(szMountDesc)+1;
			if(szMountDesc_byte_size != szMountDesc_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
			}
			// Icon string: same prefix checks against 32 bytes.
			UInt32 szMountIcon_byte_size = 0;
			ret = srcBuf.readUInt32(ref szMountIcon_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountIcon_byte_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;               
			}
			if (szMountIcon_byte_size > szMountIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;               
			}
			if (sizeof(byte) > szMountIcon_byte_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;               
			}
			ret = srcBuf.readCString(ref szMountIcon, (int)szMountIcon_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountIcon[szMountIcon_byte_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;               
			}
			Int32 szMountIcon_len = TdrTypeUtil.cstrlen(szMountIcon)+1;
			if(szMountIcon_byte_size != szMountIcon_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
			}
			// Model string: same prefix checks against 32 bytes.
			UInt32 szMountModel_byte_size = 0;
			ret = srcBuf.readUInt32(ref szMountModel_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountModel_byte_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;               
			}
			if (szMountModel_byte_size > szMountModel.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;               
			}
			if (sizeof(byte) > szMountModel_byte_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;               
			}
			ret = srcBuf.readCString(ref szMountModel, (int)szMountModel_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szMountModel[szMountModel_byte_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;               
			}
			Int32 szMountModel_len = TdrTypeUtil.cstrlen(szMountModel)+1;
			if(szMountModel_byte_size != szMountModel_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
			}
			// The fixed Int32 fields are read straight into the members in pack's order.
			ret = srcBuf.readInt32(ref iMountType);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMountColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStartID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMaxLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCompositeFraNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCompositeFraId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iTaskApartRandomId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// dwSkillNum is bounded before the loop, so the loop never indexes past SkillGroup's 5
			// slots. Unread slots keep their previous values.
			ret = srcBuf.readUInt32(ref dwSkillNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (5 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i17 = 0; i17 < (int)dwSkillNum; ++i17)
			{
				ret = srcBuf.readUInt32(ref SkillGroup[i17]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// szJump is the last field and uses the same prefix validation, against 128 bytes.
			UInt32 szJump_byte_size = 0;
			ret = srcBuf.readUInt32(ref szJump_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szJump_byte_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;               
			}
			if (szJump_byte_size > szJump.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;               
			}
			if (sizeof(byte) > szJump_byte_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;               
			}
			ret = srcBuf.readCString(ref szJump, (int)szJump_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (szJump[szJump_byte_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;               
			}
			Int32 szJump_len = TdrTypeUtil.cstrlen(szJump)+1;
			if(szJump_byte_size != szJump_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
			}
			return ret;
		}
	
		/// <summary>
		/// Like the unpack wrapper, usedSize reports the bytes consumed even when load fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;               
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Reads the fixed-width layout with no length prefixes. For the capacities shown, one
		/// record is 4 + 32 + 128 + 32 + 32 + 7×4 + 4 + 5×4 + 128 = 408 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Endian handling on srcBuf is switched off before anything is read. Among the methods
			// here, only load does this.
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
	
			ret = srcBuf.readInt32(ref iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Each string is read at its full capacity regardless of where its terminator sits.
			// The width comes from the literal, not from the array's current length.
			int iMountName = sizeof(byte) * 32;
			ret = srcBuf.readCString(ref szMountName, iMountName);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iMountDesc = sizeof(byte) * 128;
			ret = srcBuf.readCString(ref szMountDesc, iMountDesc);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iMountIcon = sizeof(byte) * 32;
			ret = srcBuf.readCString(ref szMountIcon, iMountIcon);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iMountModel = sizeof(byte) * 32;
			ret = srcBuf.readCString(ref szMountModel, iMountModel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMountType);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMountColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStartID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMaxLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCompositeFraNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCompositeFraId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iTaskApartRandomId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Here dwSkillNum is stored without the 5-slot bound that pack and unpack apply. The
			// loop below reads all five slots whatever the count is.
			ret = srcBuf.readUInt32(ref dwSkillNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (int i17 = 0; i17 < 5; ++i17)
			{
				ret = srcBuf.readUInt32(ref SkillGroup[i17]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// szJump takes the final 128 bytes of the fixed record.
			int iJump = sizeof(byte) * 128;
			ret = srcBuf.readCString(ref szJump, iJump);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}
	
		/// <summary>
		/// Starts from a fresh TdrVisualBuf and hands back its text even on error, so a failure
		/// yields the output up to the failing field.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
	
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
	
		/// <summary>
		/// Emits one labelled entry per field in declaration order, each using indent and
		/// separator.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMountName]", szMountName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMountDesc]", szMountDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMountIcon]", szMountIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMountModel]", szMountModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMountType]", "{0:d}", iMountType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMountColor]", "{0:d}", iMountColor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartID]", "{0:d}", iStartID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxLevel]", "{0:d}", iMaxLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraNum]", "{0:d}", iCompositeFraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompositeFraId]", "{0:d}", iCompositeFraId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskApartRandomId]", "{0:d}", iTaskApartRandomId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNum]", "{0:d}", dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Uses the same 5-slot bound as pack, so an out-of-range count stops output before
			// SkillGroup is indexed.
			if (5 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// printArray writes the label with the count. The loop then appends each used ID after
			// a space, and the separator written afterwards ends that entry. For example, IDs 7
			// and 9 append " 7 9".
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillGroup]", dwSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (int i17 = 0; i17 < (int)dwSkillNum; ++i17)
			{
				ret = destBuf.sprintf(" {0:d}", SkillGroup[i17]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = destBuf.sprintf("{0}",separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szJump]", szJump);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}
	
		/// <summary>
		/// Rejects an empty array or a size beyond its length, then delegates to the buffer
		/// overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;               
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
	
		/// <summary>
		/// Has no size field to read. It always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
		/// sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
	
		/// <summary>
		/// The lowest cutVer accepted. Any cutVer still below it after normalisation is rejected
		/// with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public readonly static UInt32 BASEVERSION = 1;
		/// <summary>
		/// The version that a cutVer of 0, or one above this value, is reduced to in pack, unpack
		/// and load.
		/// </summary>
		public readonly static UInt32 CURRVERSION = 1;
		public Int32 iID;	// 坐骑ID
		/// <summary>
		/// A zero-terminated byte string in a 32-byte array. pack and unpack allow at most 31
		/// content bytes.
		/// </summary>
		public Byte[] szMountName;	// 坐骑名称
		/// <summary>
		/// A zero-terminated string in a 128-byte array, limited to 127 content bytes by pack and
		/// unpack.
		/// </summary>
		public Byte[] szMountDesc;	// 坐骑描述
		public Byte[] szMountIcon;	// 坐骑缩略
		public Byte[] szMountModel;	// 坐骑模型
		public Int32 iMountType;	// 坐骑类型
		public Int32 iMountColor;	// 坐骑品质
		public Int32 iStartID;	// 获取初始id
		public Int32 iMaxLevel;	// 坐骑最高阶数
		public Int32 iCompositeFraNum;	// 进阶加成
		public Int32 iCompositeFraId;	// 进阶碎片物品ID
		public Int32 iTaskApartRandomId;	// 转换碎片随机值ID
		/// <summary>
		/// The number of valid SkillGroup entries. pack, unpack and visualize require it to be at
		/// most 5.
		/// </summary>
		public UInt32 dwSkillNum;	// 坐骑技能ID的个数
		/// <summary>
		/// Always allocated with 5 slots; only indices below dwSkillNum are written by pack or
		/// shown by visualize.
		/// </summary>
		public UInt32[] SkillGroup;	// 坐骑技能ID配置
		/// <summary>
		/// A zero-terminated string in a 128-byte array, and the last field in every layout.
		/// </summary>
		public Byte[] szJump;	// 跳转链接

	};
}
