/*
 * Carries one task's state: ids, a counted list of up to five uint parameters, five DT_TASK_PARA
 * progress entries and three trailing scalars, converted to and from TDR buffers. pack and unpack
 * treat dwParamNum as the length of ParamList, move only that many values and reject counts above
 * five with TDR_ERR_REFER_SURPASS_COUNT. load keeps the same field order but reads all five
 * ParamList slots with no count check, after calling disableEndian. The five progress entries are
 * always handled in full through DT_TASK_PARA.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class DT_TASK_MSG :tsf4g_csharp_interface
	{
		/// <summary>
		/// Both arrays are created with exactly five elements; the loops index them directly, so
		/// the lengths must stay five and the entries non-null.
		/// </summary>
		public DT_TASK_MSG()
		{
			ParamList = new uint[5];
			astMainTaskPraList = new DT_TASK_PARA[5];
			for (int i = 0; i < 5; i++ )
			{
				astMainTaskPraList[i] = new DT_TASK_PARA();
			}
		}
		public uint dwTaskId;
		public uint dwCondId; /* 任务条件ID */
		/// <summary>
		/// Number of leading ParamList slots that pack, unpack and visualize use; values above 5
		/// make them fail. For example, dwParamNum 2 sends only ParamList[0] and ParamList[1].
		/// </summary>
		public uint dwParamNum;  /* <= 5 */
		public uint[] ParamList; /* [0..5-1] 参数 */
		/// <summary>
		/// Serialised and printed as one byte, but it does not limit the astMainTaskPraList loops,
		/// which always cover all five entries.
		/// </summary>
		public byte bMainTaskPraNum;  /* <= 5 */
		public DT_TASK_PARA[] astMainTaskPraList; /* [0..5-1] 进度 */
		public uint dwTimeStamp; /* 时间戳, 只有在完成主线任务时候用到 */
		public byte bGetRewardFalg; /* 领取奖励标识 */
		public byte bNoticeFlag; /* 通知标识 */
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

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
				// Only on success are buffer and usedSize updated; a failed pack leaves both as
				// the caller passed them.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or above CURRVERSION becomes 1, and that value is passed on to each
			// progress entry.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*pack元素dwTaskId*/
			iRet = destBuf.writeUInt32((UInt32)dwTaskId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素dwCondId*/
			iRet = destBuf.writeUInt32((UInt32)dwCondId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素dwParamNum*/
			iRet = destBuf.writeUInt32((UInt32)dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack 元素ParamList 排除计数引用污染*/
			if(5 < dwParamNum)
			{
				// dwParamNum has already been written when this fires, so a failed pack leaves the
				// three leading uint fields (12 bytes) in destBuf.
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				// Only dwParamNum values are written, e.g. dwParamNum 3 writes ParamList[0..2] as
				// 12 bytes and ParamList[3] and [4] are not sent.
				UInt32 i = 0;
				for (i = 0; i < dwParamNum; i++)
				{
					iRet = destBuf.writeUInt32((UInt32)ParamList[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*pack元素bMainTaskPraNum*/
			iRet = destBuf.writeUInt8((byte)bMainTaskPraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素astMainTaskPraList*/
			{
				// All five entries are packed whatever bMainTaskPraNum holds, so the record's
				// length after this point does not depend on that byte.
				for (int i = 0; i < 5; i++)
				{
					iRet = astMainTaskPraList[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*pack元素dwTimeStamp*/
			iRet = destBuf.writeUInt32((UInt32)dwTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素bGetRewardFalg*/
			iRet = destBuf.writeUInt8((byte)bGetRewardFalg);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*pack元素bNoticeFlag*/
			iRet = destBuf.writeUInt8((byte)bNoticeFlag);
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

			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack元素dwTaskId*/
			iRet = srcBuf.readUInt32(ref dwTaskId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素dwCondId*/
			iRet = srcBuf.readUInt32(ref dwCondId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素dwParamNum*/
			iRet = srcBuf.readUInt32(ref dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack 元素ParamList 排除计数引用污染*/
			if(5 < dwParamNum)
			{
				// The count is already stored in dwParamNum when this error returns, so the object
				// keeps the out-of-range value.
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				// Slots at or beyond dwParamNum keep their earlier contents, e.g. unpacking
				// dwParamNum 2 into an object that held five values leaves ParamList[2..4]
				// unchanged.
				UInt32 i = 0;
				for (i = 0; i < dwParamNum; i++)
				{
					iRet = srcBuf.readUInt32(ref ParamList[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*unpack元素bMainTaskPraNum*/
			iRet = srcBuf.readUInt8(ref bMainTaskPraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素astMainTaskPraList*/
			{
				for (int i = 0; i < 5; i++)
				{
					iRet = astMainTaskPraList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*unpack元素dwTimeStamp*/
			iRet = srcBuf.readUInt32(ref dwTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素bGetRewardFalg*/
			iRet = srcBuf.readUInt8(ref bGetRewardFalg);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素bNoticeFlag*/
			iRet = srcBuf.readUInt8(ref bNoticeFlag);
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
			// disableEndian is set on srcBuf before any read and stays in place for the nested
			// entry loads below.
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

			/*unpack元素dwTaskId*/
			iRet = srcBuf.readUInt32(ref dwTaskId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素dwCondId*/
			iRet = srcBuf.readUInt32(ref dwCondId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素dwParamNum*/
			iRet = srcBuf.readUInt32(ref dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack 元素ParamList*/
			{
				// Unlike unpack, load reads all five slots whatever dwParamNum says and has no
				// count check, consuming 20 bytes here where unpack consumes 4 × dwParamNum.
				for (int i = 0; i < 5; i++)
				{
					iRet = srcBuf.readUInt32(ref ParamList[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*unpack元素bMainTaskPraNum*/
			iRet = srcBuf.readUInt8(ref bMainTaskPraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素astMainTaskPraList*/
			{
				for (int i = 0; i < 5; i++)
				{
					iRet = astMainTaskPraList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*unpack元素dwTimeStamp*/
			iRet = srcBuf.readUInt32(ref dwTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素bGetRewardFalg*/
			iRet = srcBuf.readUInt8(ref bGetRewardFalg);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*unpack元素bNoticeFlag*/
			iRet = srcBuf.readUInt8(ref bNoticeFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// The returned string holds whatever was printed before any failure, such as the three
			// leading fields when dwParamNum exceeds 5.
			TdrVisualBuf visiualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visiualBuf, indent, separator);
			buffer = visiualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			/* visualize 元素dwTaskId */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskId]", "{0:d}", dwTaskId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素dwCondId */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCondId]", "{0:d}", dwCondId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素dwParamNum */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwParamNum]", "{0:d}", dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素ParamList -- 排除计数引用污染 */
			if(5 < dwParamNum)
			{
				// Fields printed before this check stay in destBuf, so a caller still gets partial
				// text along with the error.
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray writes the heading with the count, then each value is appended as a space
			// and its decimal value, and the separator printed after the loop closes the list even
			// when dwParamNum is 0. For example, dwParamNum 2 with values 7 and 9 appends " 7 9"
			// and then the separator.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ParamList]", (UInt32)dwParamNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				UInt32 i = 0;
				for (i = 0; i < (UInt32)dwParamNum; i++)
				{
					iRet = destBuf.sprintf(" {0:d}",  ParamList[i]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素bMainTaskPraNum */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMainTaskPraNum]", "0x{0:x2}", bMainTaskPraNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/*visualize 元素astMainTaskPraList */
			{
				for (int i = 0; i < 5; i++)
				{
					if (null == astMainTaskPraList[i])
					{
						continue;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMainTaskPraList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}


					// A negative indent is passed through unchanged; otherwise the entries print
					// one level deeper than this record.
					if (0 > indent)
					{
						iRet = astMainTaskPraList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						iRet = astMainTaskPraList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/* visualize 元素dwTimeStamp */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimeStamp]", "{0:d}", dwTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素bGetRewardFalg */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGetRewardFalg]", "0x{0:x2}", bGetRewardFalg);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* visualize 元素bNoticeFlag */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNoticeFlag]", "0x{0:x2}", bNoticeFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// After the size check the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is
		/// not written.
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
