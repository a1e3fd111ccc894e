/*
 * Holds five 32-bit numbers plus a count and up to two skill ids, and converts them to and from a
 * byte buffer through the TDR library, with a text dump. The byte-array entry points validate the
 * array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads,
 * each returning a TdrError code and stopping at the first one that isn't TDR_NO_ERROR. pack and
 * unpack carry SkillId as a list of dwSkillNum entries, at most 2. load reads both slots
 * unconditionally after calling disableEndian on the reader. visualize renders every field as
 * labelled text.
 */
using System;
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
	public class DT_WEAPON : tsf4g_csharp_interface
	{
		public int iWeaponID;
		public int iWeaponLevel;
		public UInt32 dwExp;
		public int iOrderGrade;
		public UInt32 dwSeq;
		/// <summary>
		/// Count of SkillId entries in use. pack, unpack and visualize refuse any value above 2.
		/// </summary>
		public UInt32 dwSkillNum;
		/// <summary>
		/// Sized to two slots by the constructor; pack and unpack touch only the first dwSkillNum.
		/// </summary>
		public UInt32[] SkillId;


		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		
		public DT_WEAPON()
		{
			// The 2 here must stay in step with the literal 2 in the count checks and in load's
			// loop, or SkillId indexing goes past the array.
			SkillId = new UInt32[2];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Fails on a null or empty array or on a size beyond its length. On success, buffer is set
		/// from destBuf.getBeginPtr() and usedSize to the bytes written, for example 28 with one
		/// skill (24 + 4).
		/// </summary>
		public TdrError.ErrorType pack(ref  byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// 0 and any value above CURRVERSION both become CURRVERSION, so with the current
			// constants cutVer is always 1 from here on.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32((Int32)(iWeaponID));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32((Int32)(iWeaponLevel));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32((UInt32)(dwExp));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32((Int32)(iOrderGrade));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32((UInt32)(dwSeq));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The count goes out before the cap is checked, so an over-limit count fails with 24
			// bytes already in destBuf.
			iRet = destBuf.writeUInt32((UInt32)(dwSkillNum));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (2 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Writes entries 0 to dwSkillNum-1 in order; unpack reads them back with the same
			// count.
			for (int i0=0; i0<dwSkillNum; ++i0)
			{
				iRet = destBuf.writeUInt32((UInt32)(SkillId[i0]));
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// usedSize is assigned even if unpack fails, reflecting how many bytes were consumed
			// before the error.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iWeaponID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iWeaponLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwExp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iOrderGrade);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSeq);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSkillNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Rejects a count above 2 before any SkillId read, keeping the loop inside the array.
			// dwSkillNum keeps the rejected value.
			if (2 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only dwSkillNum slots are overwritten; with a count of 0, both slots keep whatever
			// they held before.
			for (int i0=0; i0<dwSkillNum; ++i0)
			{
				iRet = srcBuf.readUInt32(ref SkillId[i0]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Same field order as unpack, but srcBuf.disableEndian() is called first. Since srcBuf is
		/// passed by ref, the caller's reader stays changed.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iWeaponID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iWeaponLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwExp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iOrderGrade);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSeq);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSkillNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Ignores dwSkillNum and always reads two ids, so a loaded record spans 32 bytes. A
			// count above 2 is accepted here without error.
			for (int i0=0; i0<2; ++i0)
			{
				iRet = srcBuf.readUInt32(ref SkillId[i0]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		
		/// <summary>
		/// The text is copied out even after an error, so buffer can end up holding a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field becomes one printVariable line labelled with its bracketed name; a
			// non-zero result stops the dump at that field.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponID]", "{0:d}", (Int32)iWeaponID);
			if (iRet != 0)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponLevel]", "{0:d}", (Int32)iWeaponLevel);
			if (iRet != 0)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", (UInt32)dwExp);
			if (iRet != 0)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrderGrade]", "{0:d}", (Int32)iOrderGrade);
			if (iRet != 0)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", (UInt32)dwSeq);
			if (iRet != 0)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNum]", "{0:d}", (UInt32)dwSkillNum);
			if (iRet != 0)
			{
				return iRet;
			}
			// Stops after printing the count when it exceeds 2, so no SkillId line is produced.
			if (2 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray starts the SkillId line; the loop then adds " id" for each of the first
			// dwSkillNum entries, and the separator ends the line.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillId]", dwSkillNum);
			if (iRet != 0)
			{
				return iRet;
			}

			for (int i0=0; i0<dwSkillNum; ++i0)
			{
				iRet = destBuf.sprintf(" {0:d}", (UInt32)SkillId[i0]);
				if (iRet != 0)
				{
					return iRet;
				}
			}

			iRet = destBuf.sprintf("{0}", separator);
			if (iRet != 0)
			{
				return iRet;
			}

			return iRet;
		}

		
		/// <summary>
		/// Validates the array, then hands off to the reader overload, which always answers
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref  UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
