/*
 * Converts two mail records to and from the TDR binary format, and renders them as text. pack
 * writes the fields in declaration order to a TdrWriteBuf. unpack reads that same order back with
 * bounds checks. load reads a fixed-width layout with network-order conversion disabled. visualize
 * prints one line per field. MAIL_CELL holds a DT_ITEM and a DT_MAIL_TEMPLATE and hands them the
 * same buffer and cutVer, so their bytes sit inline at their position in its stream. Each byte[]
 * overload checks the array, wraps the first size bytes in a cursor and reports how many bytes
 * were used.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	// ========================结构体定义==========================

	/* 模版邮件结构, 方便里面参数可变, 支持包内嵌 */
	public class DT_MAIL_TEMPLATE : tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read as a 16-bit value.
		/// </summary>
		public ushort	wTemplateId;
		/// <summary>
		/// Number of meaningful Args entries; pack, unpack and visualize fail with
		/// TDR_ERR_REFER_SURPASS_COUNT when it is above 5, while load does not check it.
		/// </summary>
		public uint	dwCount;
		/// <summary>
		/// Fixed capacity of five; pack, unpack and visualize touch only the first dwCount slots,
		/// and load reads all five.
		/// </summary>
		public uint[]	Args;

		public DT_MAIL_TEMPLATE()
		{
			// Length 5 matches the dwCount bound, so Args[i] stays in range once the bound check
			// has passed.
			Args = new uint[5];
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer is clamped to 1 and the
		/// too-small branch cannot be reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Returns success without touching any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		
		/// <summary>
		/// Fails on a null or empty array, or when size exceeds its length; only on success are
		/// buffer and usedSize updated from the write cursor, so on failure the caller's usedSize
		/// keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Wire layout is 2 bytes id, 4 bytes count, then 4 bytes per used Arg; with dwCount 2 that
		/// is 2 + 4 + 8 = 14 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, meaning no limit, or one above the current version is treated as the
			// current version; for example 0 or 7 both become 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = destBuf.writeUInt16(wTemplateId);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			iRet = destBuf.writeUInt32(dwCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Keeps the loop from indexing past the five Args slots.
			if(dwCount > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < (int)dwCount; i++)
			{ 
				iRet = destBuf.writeUInt32(Args[i]);

				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}


			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails, so it reports how far reading got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads back exactly what pack wrote, in the same order and with the same count bound.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readUInt16(ref wTemplateId);


			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt32(ref dwCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(dwCount > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only slots below dwCount are overwritten; later slots keep whatever they held before
			// the call.
			for(int i = 0; i < (int)dwCount; i++)
			{ 
				iRet = srcBuf.readUInt32(ref Args[i]);

				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}


			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Calls disableEndian on the caller's reader, passed by ref, so the change stays in effect
		/// after this returns. The layout here is always 2 + 4 + 5 × 4 = 26 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			//禁用网络序转换
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readUInt16(ref wTemplateId);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt32(ref dwCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Reads all five slots whatever dwCount says, because this layout stores the array at
			// full width.
			for(int i = 0; i < 5; i++)
			{ 
				iRet = srcBuf.readUInt32(ref Args[i]);

				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}


			return iRet;
		}

		/// <summary>
		/// The caller's string is replaced with the rendered text even when rendering stopped on an
		/// error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints the id, the count, an Args header, then each used value after a space, and ends
		/// with one separator.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTemplateId]", "{0:d}", wTemplateId);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", dwCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Checked before the loop so the Args index stays in range.
			if(dwCount > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Args]", dwCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			for(int i = 0; i < (int)dwCount; i++)
			{ 
				iRet = destBuf.sprintf(" {0:d}", Args[i]);

				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			iRet = destBuf.sprintf("{0}", separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Builds a reader over the first size bytes and defers to the reader overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, because this type defines no size field to
		/// read.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}



	/* mail struct */
	public class MAIL_CELL : tsf4g_csharp_interface
	{
		public uint	dwMailId;
		public ulong	ullFromUin;
		/// <summary>
		/// A zero-terminated byte string in a fixed 256-byte array; pack accepts at most 255 bytes
		/// before the terminator.
		/// </summary>
		public byte[]	szFrom;
		public uint	dwSendType;
		public DT_ITEM	stAcsItem;
		public ulong	ullTime;
		public DT_MAIL_TEMPLATE	stTemplateInfo;

		/// <summary>
		/// The nested records are created here so that pack, unpack, load and visualize can call
		/// into them directly.
		/// </summary>
		public MAIL_CELL()
		{
			szFrom = new byte[256];
			stAcsItem = new DT_ITEM();
			stTemplateInfo = new DT_MAIL_TEMPLATE();
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Layout is 4 bytes id, 8 bytes uin, a 4-byte length, the sender bytes plus a zero, 4
		/// bytes send type, the nested item, 8 bytes time, then the nested template.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = destBuf.writeUInt32(dwMailId);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			iRet = destBuf.writeUInt64(ullFromUin);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			// Saves the position of the length slot and reserves it, so the length can be written
			// in once the string's real size is known.
			int iCutOffset0 = destBuf.getUsedSize();

			iRet = destBuf.reserve(sizeof(UInt32));

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iCutBeginOffset0 = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero; 256 would leave no room for the
			// terminator within the field's width.
			int iCutBytes0 = (int)TdrTypeUtil.cstrlen(szFrom);
			if(iCutBytes0 >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szFrom, iCutBytes0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The terminator is written here and falls inside the measured span, so "abc" gets a
			// length prefix of 4.
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iCutEndOffset0 = destBuf.getUsedSize();
			int iCutLen0 = iCutEndOffset0 - iCutBeginOffset0;
			// Writes the measured length into the slot reserved earlier at iCutOffset0.
			iRet = destBuf.writeUInt32((uint)iCutLen0, iCutOffset0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(dwSendType);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The nested item writes into the same cursor with the same cutVer, so its bytes
			// follow the send type directly.
			iRet = stAcsItem.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt64(ullTime);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stTemplateInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads back pack's layout, using the length prefix to size the sender string.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readUInt32(ref dwMailId);


			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt64(ref ullFromUin);


			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			// The prefix must fit in the unread input, must not exceed szFrom's 256 bytes, and
			// must be at least 1 to hold the terminator.
			uint iCutBytes0 = 0;
			iRet = srcBuf.readUInt32(ref iCutBytes0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(iCutBytes0 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(iCutBytes0 > szFrom.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(iCutBytes0 < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szFrom, (int)iCutBytes0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be zero, and the first zero must be that last byte. For
			// prefix 4 with bytes "ab\0\0", cstrlen gives 2, and 2 + 1 = 3 differs from 4, so the
			// read fails.
			if(szFrom[iCutBytes0 - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iTmpStrLen0 = (int)TdrTypeUtil.cstrlen(szFrom) + 1;
			if(iCutBytes0 != iTmpStrLen0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwSendType);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The nested item reads from the same cursor, right after the send type.
			iRet = stAcsItem.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt64(ref ullTime);


			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stTemplateInfo.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Fixed-width layout with no length prefix: the sender field is read as a full 256-byte
		/// block, and the nested records are read by their own load.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			//禁用网络序转换
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readUInt32(ref dwMailId);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt64(ref ullFromUin);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			// The whole 256-byte field is read regardless of where the string's terminator falls.
			int iCutBytes0 = (int)256;
			iRet = srcBuf.readCString(ref szFrom, (int)iCutBytes0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSendType);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stAcsItem.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt64(ref ullTime);

			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// DT_MAIL_TEMPLATE.load calls disableEndian on this same reader again before reading
			// the template.
			iRet = stTemplateInfo.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Each nested record gets a header line and then prints its own fields one indent level
		/// deeper.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMailId]", "{0:d}", dwMailId);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFromUin]", "{0:d}", ullFromUin);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFrom]", szFrom);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendType]", "{0:d}", dwSendType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAcsItem]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged; otherwise the nested fields go one
			// level deeper.
			if(0 > indent)
			{
				iRet = stAcsItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stAcsItem.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTime]", "{0:d}", ullTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTemplateInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = stTemplateInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTemplateInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot learn a record's size
		/// from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
