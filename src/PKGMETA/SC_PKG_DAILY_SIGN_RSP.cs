/*
 * Holds a response made of six Int32 fields and a nested DT_AWARD_EQUIP, and converts it to and
 * from TDR buffers. The six ints go on the wire in declared order, then stAwardEquip. The pack,
 * unpack, load and visualize methods of stAwardEquip each receive iAwardEquipType as a long, so
 * that field must be in place before the nested award is handled. The byte[] overloads validate
 * and wrap the array, then call the buffer overloads. load repeats unpack after disabling endian
 * handling on the read buffer, and visualize prints each field and then the nested award one
 * indent deeper.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class SC_PKG_DAILY_SIGN_RSP : tsf4g_csharp_interface
	{
		/// <summary>
		/// Shares its name with the local iRet status variable in each method, which is why reads
		/// and writes of this field are spelled this.iRet.
		/// </summary>
		public int	iRet;
		public int	iSignedNum;
		public int	iType;
		public int	iAwardType;
		public int	iAwardNum;
		/// <summary>
		/// Written and read immediately before stAwardEquip and passed to it, widened to long, in
		/// every pack, unpack, load and visualize call, so it has to be set before packing.
		/// </summary>
		public int	iAwardEquipType;
		public DT_AWARD_EQUIP	stAwardEquip;

		public SC_PKG_DAILY_SIGN_RSP()
		{
			// The nested award is created once here; the conversion methods fill or read this same
			// instance and never replace it.
			stAwardEquip = new DT_AWARD_EQUIP();
			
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
			
			// Wraps the caller's array for writing; buffer and usedSize are written back only if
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

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1, any
			// input, for example 0 or 7, ends as 1.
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
				// Each write ends the sequence with break at the first error, leaving iRet as that
				// error while the fields written before it stay in destBuf.
				iRet = destBuf.writeInt32(this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = destBuf.writeInt32(this.iSignedNum);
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

				iRet = destBuf.writeInt32(this.iAwardEquipType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				// The local copy shadows the field name and is passed as the first argument to
				// stAwardEquip.pack; unpack and load pass the value they have just read in the
				// same way, so this field must stay ahead of stAwardEquip in the byte order.
				long iAwardEquipType = (long)this.iAwardEquipType;
				iRet = stAwardEquip.pack(iAwardEquipType, ref destBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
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

			// usedSize is assigned even after a failed unpack and reflects how much was consumed
			// before the error.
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
				// Reads follow exactly the pack order; changing one side without the other shifts
				// every later field.
				iRet = srcBuf.readInt32(ref this.iRet);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iSignedNum);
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

				iRet = srcBuf.readInt32(ref this.iAwardEquipType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				long iAwardEquipType = (long)this.iAwardEquipType;
				iRet = stAwardEquip.unpack(iAwardEquipType, ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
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
			// Disables endian handling on the read buffer before reading, the one step that
			// differs from unpack; the buffer comes by ref, so the caller's buffer keeps this
			// state.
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

				iRet = srcBuf.readInt32(ref iSignedNum);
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

				iRet = srcBuf.readInt32(ref this.iAwardEquipType);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
				}

				long iAwardEquipType = (long)this.iAwardEquipType;
				// cutVer has already been normalized above, so the nested load receives the
				// adjusted value rather than the caller's raw one.
				iRet = stAwardEquip.load(iAwardEquipType, ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					break;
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

			// Each field is printed under its bracketed name in decimal, and the first failure
			// returns at once without printing the rest.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRet]","{0:d}",this.iRet);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSignedNum]","{0:d}",iSignedNum);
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

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAwardEquipType]","{0:d}",this.iAwardEquipType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Emits the [stAwardEquip] label before the nested fields are printed beneath it.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stAwardEquip]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
					return iRet;
			}
			long iAwardEquipType = (long)this.iAwardEquipType;
			// A negative indent is passed through unchanged, otherwise the nested fields go one
			// level deeper: indent 2 prints stAwardEquip at 3, while -1 stays -1.
			if(0 > indent)
				iRet = stAwardEquip.visualize(iAwardEquipType, ref destBuf, indent, separator);
			else
				iRet = stAwardEquip.visualize(iAwardEquipType, ref destBuf, indent+1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
