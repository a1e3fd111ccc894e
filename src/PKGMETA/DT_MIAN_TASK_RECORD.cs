/*
 * Holds a fixed list of five DT_TASK_PARA progress entries followed by a uint timestamp, and
 * converts it to and from TDR buffers. pack, unpack and load walk the five entries in index order,
 * calling the entry's method of the same name with the same buffer and cutVer, then handle
 * dwTimestamp. The byte[] overloads validate the array and wrap it before calling the buffer
 * overloads. visualize prints each entry under an indexed heading at one deeper indent, then the
 * timestamp.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class DT_MIAN_TASK_RECORD :tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all five slots because pack, unpack and load call methods on each element without
		/// a null check; the public array must keep five non-null elements or those loops throw.
		/// </summary>
		public DT_MIAN_TASK_RECORD()
		{
			astParamList = new DT_TASK_PARA[5];
			for (int i = 0; i < 5; i++ )
			{
				astParamList[i] = new DT_TASK_PARA();
			}
		}
		/// <summary>
		/// No count travels with this list: all five entries are always written and read, whatever
		/// they hold.
		/// </summary>
		public DT_TASK_PARA[] astParamList; /* [0..5-1] 进度 */
		public uint dwTimestamp;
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
				// On failure buffer and usedSize keep the caller's values, even though some nested
				// entries may already have been written.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or above CURRVERSION becomes 1, and that normalised value is what each
			// nested entry receives.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*pack元素astParamList*/
			{
				// Entries are packed before dwTimestamp, so the timestamp's offset depends on the
				// packed size of five DT_TASK_PARA values.
				for (int i = 0; i < 5; i++)
				{
					iRet = astParamList[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*pack元素dwTimestamp*/
			iRet = destBuf.writeUInt32((UInt32)dwTimestamp);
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

			// usedSize is set even on failure; entries read before the failing one keep their new
			// contents.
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

			/*unpack元素astParamList*/
			{
				for (int i = 0; i < 5; i++)
				{
					iRet = astParamList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*unpack元素dwTimestamp*/
			iRet = srcBuf.readUInt32(ref dwTimestamp);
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
			// disableEndian is called before anything is read, and each entry is then read with
			// load rather than unpack, keeping the whole record on the load path.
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

			/*unpack元素astParamList*/
			{
				for (int i = 0; i < 5; i++)
				{
					iRet = astParamList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/*unpack元素dwTimestamp*/
			iRet = srcBuf.readUInt32(ref dwTimestamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visiualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visiualBuf, indent, separator);
			buffer = visiualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			/*visualize 元素astParamList */
			{
				for (int i = 0; i < 5; i++)
				{
					// Null slots are skipped only here; the serialising loops have no such check.
					if (null == astParamList[i])
					{
						continue;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astParamList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}


					// A negative indent is passed to the entries unchanged instead of incremented,
					// e.g. indent 2 gives the entries indent 3, while indent -1 stays -1.
					if (0 > indent)
					{
						iRet = astParamList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						iRet = astParamList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			/* visualize 元素dwTimestamp */
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimestamp]", "{0:d}", dwTimestamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// After the size check the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is
		/// left unchanged.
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
