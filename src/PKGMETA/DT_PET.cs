/*
 * Holds five 32-bit numbers plus a count and up to two skill ids, and moves them between this
 * object and a byte buffer through the TDR library, with a text dump as well. The byte-array
 * methods check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer
 * overloads, which return a TdrError code and stop at the first one that isn't TDR_NO_ERROR. pack
 * and unpack treat SkillId as a list whose length is dwSkillNum, capped at 2. load instead reads
 * both slots every time after calling disableEndian on the reader. visualize prints each field on
 * a labelled line and the list on one line.
 */
using System;
using tsf4g_tdr_csharp;
using PKGMETA;

namespace PKGMETA
{
	public class DT_PET : tsf4g_csharp_interface
	{
		public int iPetID;
		public int iPetLevel;
		public UInt32 dwExp;
		public int iOrderGrade;
		public UInt32 dwSeq;
		/// <summary>
		/// Number of SkillId entries that are in use. pack, unpack and visualize reject any value
		/// above 2.
		/// </summary>
		public UInt32 dwSkillNum;
		/// <summary>
		/// Always two slots; only the first dwSkillNum of them are written by pack or filled by
		/// unpack.
		/// </summary>
		public UInt32[] SkillId;


		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		
		public DT_PET()
		{
			// Length 2 matches the cap checked before every count-driven SkillId loop, so indices
			// 0 and 1 are the only ones reached.
			SkillId = new UInt32[2];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// On success, buffer becomes destBuf.getBeginPtr() and usedSize the bytes written: 24 for
		/// the fixed fields plus 4 per skill, so 32 when dwSkillNum is 2. On failure neither is
		/// changed.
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

			// 0 means latest, and anything above CURRVERSION falls back to it. With both versions
			// at 1, every call here proceeds at version 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32((Int32)(iPetID));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32((Int32)(iPetLevel));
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

			// The count is written before it is checked, so a count of 3 returns
			// TDR_ERR_REFER_SURPASS_COUNT with 24 bytes already in destBuf.
			iRet = destBuf.writeUInt32((UInt32)(dwSkillNum));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (2 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Writes SkillId[0] through SkillId[dwSkillNum-1]; with a count of 0, nothing follows
			// the count field.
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

			// usedSize is filled in whether or not the read succeeds, so on failure it shows how
			// far the reader got.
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

			iRet = srcBuf.readInt32(ref iPetID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPetLevel);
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
			// Checked before the loop so that a count read from the buffer cannot index past the
			// two slots. On this error, dwSkillNum still holds the value that was read.
			if (2 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Slots at or past dwSkillNum keep their previous contents; for example, a count of 1
			// leaves SkillId[1] unchanged.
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

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Changes srcBuf itself, and srcBuf is passed by ref, so the caller's reader keeps
			// this setting after the call.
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

			iRet = srcBuf.readInt32(ref iPetID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPetLevel);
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
			// Reads both slots whatever dwSkillNum says, without checking the count. This layout
			// is therefore always 32 bytes: 24 fixed plus 2 × 4.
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
		/// Copies the rendered text out even when an error stopped the dump, so buffer may hold
		/// only part of it.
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPetID]", "{0:d}", (Int32)iPetID);
			if (iRet != 0)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPetLevel]", "{0:d}", (Int32)iPetLevel);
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
			// A count above 2 ends the dump after the dwSkillNum line, before any SkillId output.
			if (2 < dwSkillNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// After printArray's header, the loop appends each id after a space and the separator
			// closes the line. For example, a count of 2 with ids 5 and 9 adds " 5 9" and then the
			// separator.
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
		/// Checks the array, then defers to the reader overload, which always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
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
