/*
 * Stores one map chapter's record as four fixed-width numbers and moves it between objects and TDR
 * byte buffers. pack writes the fields in declaration order to a TdrWriteBuf, and unpack and load
 * read them back in that same order, so the read and write sequences must stay matched. The byte[]
 * overloads check their arguments, wrap the array in a read or write buffer and delegate to the
 * buffer overloads. visualize renders each field as a named text line, and getSizeInfo reports
 * that no size prefix is defined for this type.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class DT_MAP_CHAPTER :tsf4g_csharp_interface
	{
		public UInt16 wChapterId;
		public UInt16 wCurStarNum; /* 当前星级数 */
		public uint dwGetRewardBmp; /* 领取奖励标志 */
		public Int32 iFinishedTimes; /* 该章节完成的次数 */
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer argument; both are 1, so every accepted
		/// cutVer becomes 1 and all four fields are always written and read.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Leaves every field untouched and always returns TDR_NO_ERROR; a new instance keeps the
		/// C# defaults of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or when size is
		/// larger than the array. The four writes need 12 bytes (2 + 2 + 4 + 4).
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*入口参数检查*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			/*打包数据到Buffer*/
			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);

			/*打包成功，修改已经使用掉的Buffer的大小*/
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only on success is buffer replaced by getBeginPtr and usedSize set to the bytes
				// written; on failure both ref arguments keep the values the caller passed.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			// Each write returns at the first failure, so a failed pack can leave the earlier
			// fields already written into destBuf.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Normalises the requested version: 0 or anything above CURRVERSION becomes
			// CURRVERSION, e.g. cutVer 0 or 7 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*pack元素wChapterId*/
			iRet = destBuf.writeUInt16((UInt16)wChapterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素wCurStarNum*/
			iRet = destBuf.writeUInt16((UInt16)wCurStarNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素dwGetRewardBmp*/
			iRet = destBuf.writeUInt32((UInt32)dwGetRewardBmp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素iFinishedTimes*/
			iRet = destBuf.writeInt32((Int32)iFinishedTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*入口参数检查*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			/*从Buffer解包数据*/
			TdrError.ErrorType iRet = unpack(ref destBuf, cutVer);

			// usedSize is reported even when unpack failed, showing how far reading got; fields
			// read before the failure keep their new values.
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Reads the fields in the same order and widths that pack writes them, so reordering
			// either side breaks a pack/unpack round trip.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack元素wChapterId*/
			iRet = srcBuf.readUInt16(ref wChapterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素wCurStarNum*/
			iRet = srcBuf.readUInt16(ref wCurStarNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素dwGetRewardBmp*/
			iRet = srcBuf.readUInt32(ref dwGetRewardBmp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素iFinishedTimes*/
			iRet = srcBuf.readInt32(ref iFinishedTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*入口参数检查*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*从Buffer解包数据*/
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only by calling disableEndian on srcBuf before any read,
			// and it does not re-enable it before returning.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack元素wChapterId*/
			iRet = srcBuf.readUInt16(ref wChapterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素wCurStarNum*/
			iRet = srcBuf.readUInt16(ref wCurStarNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素dwGetRewardBmp*/
			iRet = srcBuf.readUInt32(ref dwGetRewardBmp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素iFinishedTimes*/
			iRet = srcBuf.readInt32(ref iFinishedTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// A fresh TdrVisualBuf is used for each call, and its text is copied to buffer even if
			// visualize failed partway, so buffer may hold only the fields printed before the
			// error.
			TdrVisualBuf visiualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visiualBuf, indent, separator);
			buffer = visiualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// Prints each field with its bracketed name in decimal via {0:d}, stopping at the
			// first printVariable error.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			/* visualize 元素wChapterId */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wChapterId]", "{0:d}", wChapterId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素wCurStarNum */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCurStarNum]", "{0:d}", wCurStarNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素dwGetRewardBmp */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGetRewardBmp]", "{0:d}", dwGetRewardBmp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素iFinishedTimes */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishedTimes]", "{0:d}", iFinishedTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// After the size check this always ends in the overload below, so the result is
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			/*入口参数检查*/
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  /*no sizeinfor defined*/

		}

	}
}
