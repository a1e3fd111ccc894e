/*
 * Holds a response of five Int32 fields followed by up to ten DT_ITEM entries in astAwards, with
 * iAwardCount giving how many are in use, and converts it to and from TDR buffers. pack and unpack
 * write or read the five ints, check that iAwardCount is between 0 and 10, and process exactly
 * that many entries. load instead disables endian handling, reads the ints and then all ten
 * entries regardless of the count. visualize prints the fields and the first iAwardCount entries,
 * and getSizeInfo only reports that size info is not set.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class SC_PKG_GET_SIGN_AWARD_RSP : tsf4g_csharp_interface
	{
		public int	iRet;
		public int	iType;
		public int	iAwardType;
		public int	iAwardNum;
		public int	iAwardCount;
		/// <summary>
		/// Always ten preallocated entries; pack, unpack and visualize handle only the first
		/// iAwardCount of them, while load reads all ten.
		/// </summary>
		public DT_ITEM[]	astAwards;

		public SC_PKG_GET_SIGN_AWARD_RSP()
		{
			// Every slot receives an instance so the conversion methods can call methods on
			// astAwards[i] directly.
			astAwards = new DT_ITEM[10];
			for (int i=0; i<10; ++i)
			{
				astAwards[i] = new DT_ITEM();
			}
			
		}
		public static readonly uint	BASEVERSION = 1;
		public static readonly uint	CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do {
				break;
			} while(false);
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			// Wraps the caller's array for writing; buffer and usedSize are written back only when
			// the whole pack succeeds.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1,
			// every input, such as 0 or 4, ends as 1.
			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			do
			{
				iRet = destBuf.writeInt32(this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = destBuf.writeInt32(this.iType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = destBuf.writeInt32(this.iAwardType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = destBuf.writeInt32(this.iAwardNum);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				// The count is written before it is range-checked, so when a bad count is rejected
				// below, its value already sits in destBuf.
				iRet = destBuf.writeInt32(this.iAwardCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				// The bounds 0 to 10 match the length of astAwards: a count of 3 packs
				// astAwards[0] through [2], -1 gives TDR_ERR_MINUS_REFER_VALUE and 11 gives
				// TDR_ERR_REFER_SURPASS_COUNT, and these returns leave the do-while directly.
				if(0 > this.iAwardCount)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if(10 < this.iAwardCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// A failing entry's break exits only this for loop; the do-while then ends anyway
				// and that entry's error is returned.
				for(int i=0; i<this.iAwardCount; ++i)
				{
					iRet = astAwards[i].pack( ref destBuf, cutVer);
					if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);

			// usedSize is assigned even after a failed unpack, reporting how far reading got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			do
			{
				iRet = srcBuf.readInt32(ref this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iAwardType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iAwardNum);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iAwardCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				// Checking the count read from the buffer before the loop keeps astAwards[i]
				// within the ten slots; entries past the count keep their earlier contents.
				if(0 > this.iAwardCount)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if(10 < this.iAwardCount)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				for(int i=0; i<this.iAwardCount; ++i)
				{
					iRet = astAwards[i].unpack( ref srcBuf, cutVer);
					if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Disables endian handling on the read buffer before reading; since it comes by ref,
			// the caller's buffer keeps this state.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			do
			{
				iRet = srcBuf.readInt32(ref this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref iType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref iAwardType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref iAwardNum);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref iAwardCount);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				// load always reads ten DT_ITEM records after the five ints whatever iAwardCount
				// holds, so its input layout differs from the variable-length one unpack expects.
				for(int i=0; i<10; ++i)
				{
					iRet = astAwards[i].load(ref srcBuf, cutVer);
					if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}


		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRet]","{0:d}",this.iRet);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iType]","{0:d}",iType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAwardType]","{0:d}",iAwardType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAwardNum]","{0:d}",iAwardNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAwardCount]","{0:d}",iAwardCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The same 0 to 10 check runs here after the count itself has been printed, so an
			// out-of-range count appears in the text before the error is returned.
			if(0 > this.iAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(10 < this.iAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i=0; i<this.iAwardCount; ++i)
			{
				// The constructor fills every slot, but because astAwards is public a slot can be
				// set to null, and such a slot is skipped rather than printed.
				if(null == astAwards[i])
				{
					continue;
				}
				// Labels each entry as [astAwards] together with its index i before its fields are
				// printed.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astAwards]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged; otherwise each entry's fields
				// print one level deeper, for example at 1 when the indent is 0.
				if(0 > indent)
					iRet = astAwards[i].visualize(ref destBuf, indent, separator);
				else
					iRet = astAwards[i].visualize(ref destBuf, indent+1, separator);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// No size info is defined for this type, so any call reaching here returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
