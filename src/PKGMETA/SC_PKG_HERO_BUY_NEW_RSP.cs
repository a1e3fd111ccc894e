/*
 * Carries a hero-purchase reply and converts it to and from bytes through the tsf4g TDR buffers.
 * The reply holds iRet, a nested DT_NEW_HERO record, and the gold and diamond counts. Each
 * byte-array overload validates the array, wraps it and delegates to the buffer overload. That
 * overload clamps cutVer and then handles the fields in the fixed order iRet, stHero, dwCurGold,
 * dwCurDiamond, so writer and reader must keep that order. The nested record goes through its own
 * matching pack, unpack or load with the same cutVer, and that load is preceded by disableEndian
 * on the reader. visualize prints each field in the same order, indenting the nested record one
 * level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
	public class SC_PKG_HERO_BUY_NEW_RSP : tsf4g_csharp_interface
	{
		public SC_PKG_HERO_BUY_NEW_RSP ()
		{
			// stHero is created here because pack, unpack, load and visualize all call straight
			// into it, and a null stHero would throw on the first nested call.
			stHero = new DT_NEW_HERO();
		}
		/// <summary>
		/// This is the first value on the wire, written and read as a signed 32-bit integer.
		/// </summary>
		public Int32  iRet;
		/// <summary>
		/// The nested record is serialised in place between iRet and dwCurGold. It receives the
		/// cutVer after it has been clamped.
		/// </summary>
		public DT_NEW_HERO  stHero;
		public UInt32  dwCurGold;
		public UInt32  dwCurDiamond;
		/// <summary>
		/// Both versions are 1, so after clamping, every cutVer passed to pack, unpack or load is
		/// 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}
		public  TdrError.ErrorType pack(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			// A null or empty array, or a size beyond the array's length, fails before any wrapper
			// is built.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terror = pack(ref destBuf,cutVer);
			// buffer and usedSize are updated only when every field was written, so a failed pack
			// leaves usedSize untouched.
			if (terror == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terror;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION: 0 becomes 1, 3
			// becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = destBuf.writeInt32(iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// The nested record writes into the same destBuf, so its bytes follow iRet directly.
			// An error from it stops the pack before the gold and diamond counts are written.
			terror = stHero.pack(ref destBuf,cutVer);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = destBuf.writeUInt32(dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = destBuf.writeUInt32(dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType unpack(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terror = unpack(ref srcBuf,cutVer);
			// usedSize is reported even when unpack fails partway.
			usedSize = srcBuf.getUsedSize();
			return terror;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = srcBuf.readInt32(ref iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// stHero is filled in place from the current reader position. If it fails, dwCurGold
			// and dwCurDiamond keep their previous values.
			terror = stHero.unpack(ref srcBuf,cutVer);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType load(ref byte[] buffer,int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terror = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return terror;
		}
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before anything is read. The nested record is then read with
			// its own load rather than unpack, so it follows the same path.
			srcBuf.disableEndian();
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terror = srcBuf.readInt32(ref iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = stHero.load(ref srcBuf,cutVer);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = srcBuf.readUInt32(ref dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType visualize(ref string buffer ,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terror = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return terror;
		}
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// The [stHero] label is printed as its own entry before the nested fields.
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHero]", true);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			// A negative indent is handed to the nested record unchanged; otherwise the nested
			// fields go one level deeper, so indent 2 prints the hero's fields at 3.
			if (0 > indent)
			{
				terror = stHero.visualize(ref destBuf,indent,separator);
			}
			else
			{
				terror = stHero.visualize(ref destBuf,indent + 1, separator);
			}
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurGold]", "{0:d}", dwCurGold);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurDiamond]", "{0:d}", dwCurDiamond);
			if(terror != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terror;
			}
			return terror;
		}
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terror = getSizeInfo(srcBuf,ref sizeInfo);
			return terror;
		}
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this type, so this always returns this error and leaves
			// sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
