/*
 * Holds one record of sixteen numeric and text fields and converts it to and from byte buffers
 * through the tsf4g TDR buffer classes, and also renders it as text. Each byte-array entry point
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the overload of the
 * same name. That overload walks the fields in one fixed order and returns the first error any
 * step reports. pack and unpack share a layout where each string carries a four-byte length
 * prefix, while load reads a layout where each string fills its whole capacity; all three clamp
 * the requested version the same way before touching data.
 */
using System;
using tsf4g_tdr_csharp;
using tsf4g_tdr_csharp_interface_impl;

namespace AldeVex
{
	public class ResMountLevel : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the two string fields. unpack checks incoming lengths against these arrays'
		/// actual lengths, while pack and load use the literals 32 and 128, so the sizes here must
		/// stay in step with those literals.
		/// </summary>
		public ResMountLevel()
		{
			szMountIcon = new byte[32];
			szResAddr = new byte[128];
		}

		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load the effective version
		/// is always 1 and the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached; no field depends
		/// on the version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Returns success without changing any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. Only on success does it assign buffer from the writer and set usedSize to the
		/// bytes written; on any error this method assigns neither.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType unRet = pack(ref destBuf, cutVer);

			if( unRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return unRet;
		}

		/// <summary>
		/// Writes the fields in wire order, which differs from declaration order: the two strings
		/// come after dwSellPrice. Stops at the first failing write, so on error the buffer holds a
		/// partial record.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or anything above CURRVERSION, becomes CURRVERSION: 0 gives 1 and 7
            // gives 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32(iID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(iOrderGrade);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(iShowLevel);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(iMountID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwMaxSpeed);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwNAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwUpgradeGold);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwUpgradeExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwProvideExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwSellPrice);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Each string is written as a four-byte length slot followed by its bytes and a zero
			// terminator. The slot is reserved first because the length is known only after
			// writing, and the positioned writeUInt32 below fills it in.
			int stMountIconOffPos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			int stMountIconBegPos = destBuf.getUsedSize();
			// The text is the bytes before the first zero and must be at most 31 bytes, so that
			// text plus terminator fits the 32 bytes the reader allows.
			int szMountIcon_Len = TdrTypeUtil.cstrlen(szMountIcon);
			if( szMountIcon_Len >= 32 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret = destBuf.writeCString(szMountIcon, szMountIcon_Len);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}


			ret = destBuf.writeUInt8((byte)0);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// The stored length counts the terminator: for "abc" the three bytes plus the zero
			// give 4, which goes into the reserved slot, so this string takes 8 bytes on the wire.
			int iStMountIcon = destBuf.getUsedSize() - stMountIconBegPos;  
			ret = destBuf.writeUInt32((UInt32)iStMountIcon, stMountIconOffPos);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			int stResAddrOffPos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			int stResAddrBegPos = destBuf.getUsedSize();
			// Same scheme with a 128-byte limit, so at most 127 text bytes.
			int szResAddr_Len = TdrTypeUtil.cstrlen(szResAddr);
			if( szResAddr_Len >= 128 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret = destBuf.writeCString(szResAddr, szResAddr_Len);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}


			ret = destBuf.writeUInt8((byte)0);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			int iStResAddr = destBuf.getUsedSize() - stResAddrBegPos;  
			ret = destBuf.writeUInt32((UInt32)iStResAddr, stResAddrOffPos);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwScoreScale);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwArmor);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeFloat(fDodge);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks the array like pack, then reads with a TdrReadBuf. usedSize is set from the
		/// reader even when decoding fails, so it then shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType unRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return unRet;
		}

		/// <summary>
		/// Reads the fields in the order pack writes them and overwrites each one as it goes. An
		/// error part way leaves the earlier fields updated and the later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iOrderGrade);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iShowLevel);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMountID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwMaxSpeed);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwNAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwUpgradeGold);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwUpgradeExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwProvideExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwSellPrice);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// Despite its name, this receives the length prefix pack wrote, terminator included.
			UInt32 stMountIconBegPos = 0;
			ret = srcBuf.readUInt32(ref stMountIconBegPos);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// The length is checked in this order before any string bytes are read: against the
			// bytes still unread, against the field's capacity, and against a minimum of 1, which
			// is the terminator alone for an empty string.
			if( stMountIconBegPos > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if( (int)stMountIconBegPos > szMountIcon.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if( 1 > stMountIconBegPos )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szMountIcon, (int)stMountIconBegPos);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// These checks run after the bytes are copied into szMountIcon, so when they fail the
			// field already holds the incoming bytes. The last byte must be zero, and the first
			// zero must be that last byte: a prefix of 4 with "abc\0" passes (cstrlen 3 + 1 = 4),
			// while "a\0c\0" fails because 1 + 1 = 2.
			if( szMountIcon[(int)stMountIconBegPos - 1] != 0 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iszMountIconLen = TdrTypeUtil.cstrlen(szMountIcon) + 1;
			if( stMountIconBegPos != iszMountIconLen )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The same prefix and terminator checks follow for szResAddr, against its 128-byte
			// array.
			UInt32 stResAddrBegPos = 0;
			ret = srcBuf.readUInt32(ref stResAddrBegPos);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			if( stResAddrBegPos > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if( (int)stResAddrBegPos > szResAddr.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if( 1 > stResAddrBegPos )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szResAddr, (int)stResAddrBegPos);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			if( szResAddr[(int)stResAddrBegPos - 1] != 0 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iszResAddrLen = TdrTypeUtil.cstrlen(szResAddr) + 1;
			if( stResAddrBegPos != iszResAddrLen )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			ret = srcBuf.readUInt32(ref dwScoreScale);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwArmor);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref fDodge);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks and wraps the array like unpack, and usedSize again reflects the bytes consumed
		/// even when loading fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType unRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return unRet;
		}

		/// <summary>
		/// Reads the layout without length prefixes. The numeric fields come in the same order as
		/// in unpack, then each string as a fixed block of its full capacity. No terminator or
		/// length check is made, so whatever bytes fill the block end up in the field.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // Called on the caller's reader before any read and never undone, so the reader keeps
            // this setting after load returns.
            srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iOrderGrade);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iShowLevel);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMountID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwMaxSpeed);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwNAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwUpgradeGold);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwUpgradeExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwProvideExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwSellPrice);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// Always consumes exactly 32 bytes here and 128 for szResAddr, so a record in this
			// layout is 44 + 160 + 12 = 216 bytes.
			int iszMountIcon_Len = 32;

			ret = srcBuf.readCString(ref szMountIcon, iszMountIcon_Len);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			int iszResAddr_Len = 128;

			ret = srcBuf.readCString(ref szResAddr, iszResAddr_Len);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwScoreScale);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwArmor);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref fDodge);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}


		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and returns its contents even when formatting
		/// stopped early, so a failed call can still yield partial text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return nRet;
		}


		/// <summary>
		/// Appends one labelled entry per field, in wire order, with the given indent and
		/// separator. Integers use the "d" format and fDodge uses "g". Stops at the first entry
		/// that fails.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrderGrade]", "{0:d}", iOrderGrade);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShowLevel]", "{0:d}", iShowLevel);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMountID]", "{0:d}", iMountID);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxSpeed]", "{0:d}", dwMaxSpeed);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNAP]", "{0:d}", dwNAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAP]", "{0:d}", dwAP);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeGold]", "{0:d}", dwUpgradeGold);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpgradeExp]", "{0:d}", dwUpgradeExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProvideExp]", "{0:d}", dwProvideExp);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSellPrice]", "{0:d}", dwSellPrice);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// The strings are passed to printString as raw byte arrays rather than through a
			// format string.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMountIcon]", szMountIcon);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szResAddr]", szResAddr);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreScale]", "{0:d}", dwScoreScale);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwArmor]", "{0:d}", dwArmor);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDodge]", "{0:g}", fDodge);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}


			return ret;
		}

		/// <summary>
		/// Rejects an empty array or a size larger than the array, then returns the reader
		/// overload's result unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType unRet = getSizeInfo(srcBuf,ref sizeInfo);

			return unRet;
		}

		/// <summary>
		/// Reads nothing and reports TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, so this type
		/// never yields a size from a buffer.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		/// <summary>
		/// The decoded values live in these public fields; pack, unpack and load read and write
		/// them directly, with no checks beyond the string length rules.
		/// </summary>
		public int iID;
		public int iOrderGrade;
		public int iShowLevel;
		public int iMountID;    /* id */
		/// <summary>
		/// Fixed 32-byte buffer whose text ends at the first zero byte; pack refuses it unless a
		/// zero appears within those 32 bytes.
		/// </summary>
		public byte[] szMountIcon;    /* icon */
		public uint dwMaxSpeed;
		public uint dwNAP;    /* 角色攻击力 */
		public uint dwAP;    /* 宠物攻击力 */
		public uint dwUpgradeGold;
		public uint dwUpgradeExp;    /* 升级速度 */
		public uint dwProvideExp;    /* 提供升级速度 */
		public uint dwSellPrice;    /* 出售价格 */
		/// <summary>
		/// Fixed 128-byte buffer under the same zero-terminated rule, limited to 127 text bytes by
		/// pack.
		/// </summary>
		public byte[] szResAddr;
		public uint dwScoreScale;
		public uint dwArmor;
		/// <summary>
		/// Single-precision value, written and read as four bytes.
		/// </summary>
		public float fDodge;
	}
}
