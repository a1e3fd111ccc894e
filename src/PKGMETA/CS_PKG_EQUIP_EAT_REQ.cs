/*
 * Serializes an equipment request holding a type, a sequence number and two bounded lists: up to
 * 250 DT_EAT_EQUIP entries and up to 250 DT_NEW_FRAGMENT entries, each list preceded on the wire
 * by its count. The byte[] overloads of pack, unpack, load and getSizeInfo check the array and
 * wrap it in a TdrWriteBuf or TdrReadBuf, then delegate to the buffer overloads. Those overloads
 * clamp the version and walk the fields in declaration order. pack and unpack move only as many
 * list entries as the counts say, while load reads all 250 slots of each list. visualize renders
 * the same fields as indented text and recurses into each list entry.
 */
using System;

namespace PKGMETA
{
	/// <summary>
	/// A fixed-capacity message: the constructor sizes both arrays to 250, and dwEatSeqCnt and
	/// dwEatMatCnt say how many leading entries pack, unpack and visualize use.
	/// </summary>
	public class CS_PKG_EQUIP_EAT_REQ : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer argument; both are 1, so every accepted
		/// call serializes at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public uint dwType;
		public uint dwSeq;
		/// <summary>
		/// Number of leading astEatSeqList entries that pack and unpack move; a value above 250
		/// makes them return TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public uint dwEatSeqCnt;
		public DT_EAT_EQUIP[] astEatSeqList;
		/// <summary>
		/// Number of leading astEatMatList entries; it has the same 250 bound as dwEatSeqCnt.
		/// </summary>
		public uint dwEatMatCnt;
		public DT_NEW_FRAGMENT[] astEatMatList;
		public CS_PKG_EQUIP_EAT_REQ()
		{
			// Every slot is filled with a fresh object, so unpack and load can call into entries
			// by index without a null check; the capacity of 250 matches the bound checked in
			// pack, unpack and visualize.
			astEatSeqList = new DT_EAT_EQUIP[250];
			for (int i = 0; i < 250; i++)
			{
				astEatSeqList[i] = new DT_EAT_EQUIP();
			}
			astEatMatList = new DT_NEW_FRAGMENT[250];
			for (int i = 0; i < 250; i++)
			{
				astEatMatList[i] = new DT_NEW_FRAGMENT();
			}
		}
		/// <summary>
		/// Nothing to set up beyond the constructor, so this always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			// Rejects a null or zero-length array, or a size larger than the array, before
			// anything is written.
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are updated only on success; after any error the caller's
				// usedSize keeps its previous value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
						ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
						uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Version clamp: a cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 becomes
			// 1 and 7 becomes 1; the BASEVERSION check then rejects anything still below 1.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt32((UInt32)dwType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32((UInt32)dwSeq);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is written before its bound check. With dwEatSeqCnt = 300, the count's
			// bytes are already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
			iRet = destBuf.writeUInt32((UInt32)dwEatSeqCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(250 < dwEatSeqCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first dwEatSeqCnt entries are written, each receiving the clamped cutVer;
			// the remaining slots of the 250 produce no bytes.
			for (int i1 = 0; i1 < dwEatSeqCnt; ++i1)
			{
				iRet = astEatSeqList[i1].pack(ref destBuf, cutVer);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			// The material count and its list follow the equipment list, so the wire order is
			// type, seq, count, entries, count, entries.
			iRet = destBuf.writeUInt32((UInt32)dwEatMatCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(250 < dwEatMatCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i1 = 0; i1 < dwEatMatCnt; ++i1)
			{
				iRet = astEatMatList[i1].pack(ref destBuf, cutVer);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, this sets usedSize even on failure, reporting how many bytes were read
			// before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
						ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref dwType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSeq);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is stored in the field before it is checked. After a failing read of 251,
			// dwEatSeqCnt holds 251 and the fields read earlier keep their new values.
			iRet = srcBuf.readUInt32(ref dwEatSeqCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(250 < dwEatSeqCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries are unpacked in place into the existing slots; slots past the count keep
			// whatever they held before.
			for (int i1 = 0; i1 < dwEatSeqCnt; ++i1)
			{
				iRet = astEatSeqList[i1].unpack(ref srcBuf, cutVer);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref dwEatMatCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(250 < dwEatMatCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i1 = 0; i1 < dwEatMatCnt; ++i1)
			{
				iRet = astEatMatList[i1].unpack(ref srcBuf, cutVer);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			if(null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(
						ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						uint cutVer)
		{
			// load switches endian handling off on srcBuf before reading anything; apart from this
			// and the fixed-length loops below, it reads the same fields as unpack.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref dwType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSeq);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwEatSeqCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// All 250 slots are read whatever dwEatSeqCnt holds, and the count gets no bound
			// check, so the input must contain a full 250-entry block for each list.
			for (int i1 = 0; i1 < 250; ++i1)
			{
				iRet = astEatSeqList[i1].load(ref srcBuf, cutVer);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref dwEatMatCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The material list is likewise read as a full block of 250 entries, independent of
			// dwEatMatCnt.
			for (int i1 = 0; i1 < 250; ++i1)
			{
				iRet = astEatMatList[i1].load(ref srcBuf, cutVer);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
						ref string buffer,
						int indent,
						char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
						ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
						int indent,
						char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEatSeqCnt]", "{0:d}", dwEatSeqCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count line is printed before the bound check, so an over-large count leaves that
			// line in destBuf when the error is returned.
			if(250 < dwEatSeqCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i1=0; i1 < dwEatSeqCnt; ++i1)
			{
				// Slots a caller has set to null are skipped and produce no output.
				if(null == astEatSeqList[i1])
				{
					 continue;
				}

				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEatSeqList]", i1, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed to entries unchanged; otherwise entries are printed
				// one level deeper, so indent 2 gives children indent 3.
				if(0 > indent)
				{
					iRet = astEatSeqList[i1].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astEatSeqList[i1].visualize(ref destBuf, indent+1, separator);
				}
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEatMatCnt]", "{0:d}", dwEatMatCnt);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(250 < dwEatMatCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i1=0; i1 < dwEatMatCnt; ++i1)
			{
				if(null == astEatMatList[i1])
				{
					 continue;
				}

				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEatMatList]", i1, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				if(0 > indent)
				{
					iRet = astEatMatList[i1].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astEatMatList[i1].visualize(ref destBuf, indent+1, separator);
				}
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// Wraps the array and defers to the overload below, so once the length checks pass the
		/// result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
						byte[] buffer,
						int size,
						ref UInt32 sizeInfo)
		{
			if(0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
						tsf4g_tdr_csharp.TdrReadBuf srcBuf,
						ref UInt32 sizeInfo)
		{
			// sizeInfo is never written; every call reports that no size info is set.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
