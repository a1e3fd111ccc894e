/*
 * Carries a response made of a 32-bit iRet, a page number, a page size and a nested
 * DT_ENDLESS_RANK, and converts it to and from bytes or text. pack, unpack and load walk these
 * fields in one fixed order. After the three scalars, they hand the same buffer and the clamped
 * cut version to stRankItem, whose own methods encode the rest. The array overloads only validate
 * the caller's array, wrap it and call the buffer overloads. visualize prints the scalars and then
 * the nested item one level deeper.
 */
namespace PKGMETA
{
	public class SC_PKG_GET_ENDLESS_RANK_RSP:tsf4g_csharp_interface
	{
		/// <summary>
		/// stRankItem is created here because construct, pack, unpack, load and visualize all
		/// dereference it; setting it to null afterwards would make those calls throw.
		/// </summary>
		public SC_PKG_GET_ENDLESS_RANK_RSP()
		{
			stRankItem = new DT_ENDLESS_RANK();
		}

		public int iRet;
		public byte bPageno;
		public byte bPagesize;
		public DT_ENDLESS_RANK stRankItem;
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// CURRVERSION 3 is the highest cut version accepted; a cutVer of 0 or above 3 is treated
		/// as 3.
		/// </summary>
		public static readonly uint CURRVERSION = 3;

		/// <summary>
		/// Zeroes the three scalars, then delegates to stRankItem.construct and returns its result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			this.iRet = (int)0;
			this.bPageno = (byte)0;
			this.bPagesize = (byte)0;
			nRet = this.stRankItem.construct();
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		/// <summary>
		/// After a successful pack, usedSize is 6 bytes for the scalars plus whatever stRankItem
		/// wrote. On failure, buffer and usedSize are left as they were.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=pack(ref destBuf,cutVer);
			if(nRet==0)
			{
				buffer=destBuf.getBeginPtr();
				usedSize=destBuf.getUsedSize();
			}
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Example: a cutVer of 2 stays 2 and is passed down to stRankItem.pack, while a cutVer
			// of 9 becomes 3.
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			nRet = destBuf.writeInt32(this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = destBuf.writeUInt8(this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = destBuf.writeUInt8(this.bPagesize);
			if(nRet != 0)
			{
				return(nRet);
			}
			// The nested item writes into the same destBuf right after bPagesize, so its bytes
			// continue the same stream.
			nRet = this.stRankItem.pack(ref destBuf, cutVer);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		/// <summary>
		/// usedSize is set whether or not reading succeeded, so on failure it shows how far the
		/// read got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=(unpack(ref srcBuf,cutVer));
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			nRet = srcBuf.readInt32(ref this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bPagesize);
			if(nRet != 0)
			{
				return(nRet);
			}
			// The nested item is read with the clamped cutVer, starting where bPagesize ended.
			nRet = this.stRankItem.unpack(ref srcBuf, cutVer);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=(load(ref srcBuf,cutVer));
			usedSize = srcBuf.getUsedSize();
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Works like unpack, except that disableEndian is called on the buffer first and the
			// nested item is read with stRankItem.load rather than unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer==0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			nRet = srcBuf.readInt32(ref this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = srcBuf.readUInt8(ref this.bPagesize);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = this.stRankItem.load(ref srcBuf, cutVer);
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return nRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// iRet prints in decimal, while the two bytes print as two hex digits, e.g. a
			// bPagesize of 20 shows as 0x14.
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRet]","{0:d}",this.iRet);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bPageno]","0x{0:x2}",this.bPageno);
			if(nRet != 0)
			{
				return(nRet);
			}
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bPagesize]","0x{0:x2}",this.bPagesize);
			if(nRet != 0)
			{
				return(nRet);
			}
			// Prints a heading line for the nested item before its own fields.
			nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stRankItem]",true);
			if(nRet != 0)
			{
				return(nRet);
			}
			// A negative indent is passed on unchanged; otherwise the nested fields are indented
			// one level deeper, e.g. 2 becomes 3.
			if(0 > indent)
			{
				nRet = this.stRankItem.visualize(ref destBuf,indent,separator);
			}
			else
			{
				nRet = this.stRankItem.visualize(ref destBuf,indent+1,separator);
			}
			if(nRet != 0)
			{
				return(nRet);
			}
			return nRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size>buffer.GetLength(0))
				return(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType nRet=getSizeInfo(srcBuf, ref sizeInfo);
			return nRet;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return nRet;
		}
	}
}
